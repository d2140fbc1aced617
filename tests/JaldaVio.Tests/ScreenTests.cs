/*
 * Drives the display settings controls, ColorPicker and RgbaListBox directly, with no map. Each
 * test sets DisplaySettings or a value, reads the private controls through Ui.Field, edits them,
 * and calls SaveDisplaySettingsFromUi to check what is written back. Bad input makes
 * SaveDisplaySettingsFromUi throw ArgumentException. For out-of-range numbers the tests also
 * expect the offending box to be emptied while the earlier settings stay as they were.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using JaldaVio.DisplaySettings;
using JaldaVio.DisplaySettings.GUI;
using JaldaVio.Features.Markers;
using JaldaVio.GoogleData;
using JaldaVio.GoogleData.GUI;
using JaldaVio.GUI;
using JaldaVio.Styles;
using Xunit;

namespace JaldaVio.Tests
{
    public class ScreenTests
    {
        [Fact]
        public void PolylineScreenShowsAndSavesSettings()
        {
            var screen = new PolylineDisplaySettingsControl();
            // A Circle arrow style selects the arrow radio button and arrow combo index 2.
            screen.DisplaySettings = new PolylineDisplaySettings { StrokeColor = Color.Blue, StrokeOpacity = 0.5, StrokeWeight = 9, Style = new LineArrowStyle(ArrowStyleOption.Circle) };
            Assert.Equal(Color.Blue, Ui.Field<ColorPicker>(screen, "colorPicker_BrushColor").Color);
            // The expected text comes from ToString, so the decimal separator matches the current
            // culture.
            Assert.Equal(0.5.ToString(), Ui.Field<TextBox>(screen, "numericTextBox_BrushOpacity").Text);
            Assert.Equal("9", Ui.Field<TextBox>(screen, "numericTextBox_BrushWidth").Text);
            Assert.True(Ui.Field<RadioButton>(screen, "radioButton_arrow").Checked);
            Assert.Equal(2, Ui.Field<ComboBox>(screen, "listBox_ArrowStyle").SelectedIndex);

            Ui.Field<TextBox>(screen, "numericTextBox_BrushWidth").Text = "12";
            // Arrow combo index 4 is saved as ForwardOpenArrow.
            Ui.Field<ComboBox>(screen, "listBox_ArrowStyle").SelectedIndex = 4;
            screen.SaveDisplaySettingsFromUi();
            Assert.Equal(12, screen.DisplaySettings.StrokeWeight);
            // Styles are compared by value: a freshly built LineArrowStyle must equal the saved
            // one.
            Assert.Equal(new LineArrowStyle(ArrowStyleOption.ForwardOpenArrow), screen.DisplaySettings.Style);

            // With the dashed radio button checked, the dash combo supplies the style, and its
            // index 1 is Dash.
            Ui.Field<RadioButton>(screen, "radioButton_dashed").Checked = true;
            Ui.Field<ComboBox>(screen, "listBox_DashStyle").SelectedIndex = 1;
            screen.SaveDisplaySettingsFromUi();
            Assert.Equal(new LineDashStyle(DashStyleOption.Dash), screen.DisplaySettings.Style);
        }

        [Fact]
        public void PolylineScreenRefusesEmptyOpacityAndWidthOutOfRange()
        {
            var screen = new PolylineDisplaySettingsControl();
            var opacity = Ui.Field<TextBox>(screen, "numericTextBox_BrushOpacity");
            opacity.Text = "";
            // An empty opacity throws with exactly this message.
            Assert.Equal("Opacity must not be empty", Assert.Throws<ArgumentException>(() => screen.SaveDisplaySettingsFromUi()).Message);

            opacity.Text = "1";
            var width = Ui.Field<TextBox>(screen, "numericTextBox_BrushWidth");
            // A width of 101 is refused: the box is emptied and StrokeWeight stays 4, the value
            // the new control started with, so the failed save wrote no width.
            width.Text = "101";
            Assert.Throws<ArgumentException>(() => screen.SaveDisplaySettingsFromUi());
            Assert.Equal("", width.Text);
            Assert.Equal(4, screen.DisplaySettings.StrokeWeight);
        }

        [Fact]
        public void MarkerScreenShowsSavesAndRefusesSettings()
        {
            var screen = new MarkerDisplaySettingsControl();
            var settings = new MarkerDisplaySettings();
            settings[MarkerTypeOption.IconPin].FillColor = Color.Navy;
            screen.DisplaySettings = settings;
            // Both arrays are indexed by marker type in DotPin, CharPin, IconPin, TextPin order:
            // index 2 shows the IconPin fill, and index 3 writes the TextPin settings.
            var pickers = Ui.Field<ColorPicker[]>(screen, "colorPickers");
            var opacities = Ui.Field<TextBox[]>(screen, "opacityTextBoxes");
            Assert.Equal(Color.Navy, pickers[2].Color);

            pickers[3].Color = Color.Olive;
            opacities[3].Text = 0.25.ToString();
            screen.SaveDisplaySettingsFromUi();
            Assert.Equal(Color.Olive, screen.DisplaySettings[MarkerTypeOption.TextPin].FillColor);
            Assert.Equal(0.25, screen.DisplaySettings[MarkerTypeOption.TextPin].FillOpacity);

            // An opacity of 2 is out of range: the save throws and that box is emptied.
            opacities[0].Text = "2";
            Assert.Throws<ArgumentException>(() => screen.SaveDisplaySettingsFromUi());
            Assert.Equal("", opacities[0].Text);
        }

        [Fact]
        public void HeatmapScreenEditsTheGradientAndRefusesAnEmptyRadius()
        {
            var screen = new HeatmapDisplaySettingsControl();
            var settings = new HeatmapDisplaySettings { Radius = 25 };
            // The settings' one gradient color must appear as one list item.
            settings.Gradient.Add(new Rgba(Color.Lime));
            screen.DisplaySettings = settings;
            var gradient = Ui.Field<RgbaListBox>(screen, "rgbaListBox_Gradient");
            Assert.Equal(1, gradient.GetItemCount());
            Assert.Equal("25", Ui.Field<TextBox>(screen, "numericTextBox_Radius").Text);

            // A half-transparent red is added, then the original lime at index 0 is selected and
            // removed, so only the new color remains, with its alpha of 128 kept.
            Ui.Field<ColorPicker>(screen, "colorPicker_Gradient").Color = Color.FromArgb(128, Color.Red);
            Ui.Click(screen, "button_AddColor");
            gradient.SelectedIndex = 0;
            Ui.Click(screen, "button_RemoveColor");
            screen.SaveDisplaySettingsFromUi();
            Assert.Equal(new[] { new Rgba(Color.FromArgb(128, Color.Red)) }, screen.DisplaySettings.Gradient);

            Ui.Field<TextBox>(screen, "numericTextBox_Radius").Text = "";
            Assert.Equal("Radius must not be empty", Assert.Throws<ArgumentException>(() => screen.SaveDisplaySettingsFromUi()).Message);
        }

        [Fact]
        public void ColorPickerFollowsItsColorAndAlphaBar()
        {
            var picker = new ColorPicker();
            // A new picker starts black; ToArgb keeps named and unnamed colors comparable.
            Assert.Equal(Color.Black.ToArgb(), picker.Color.ToArgb());
            picker.Color = Color.FromArgb(100, 10, 20, 30);
            var alpha = Ui.Field<TrackBar>(picker, "alphaTrackBar");
            // The alpha bar follows the color's alpha, and the preview label's back color follows
            // the whole color.
            Assert.Equal(100, alpha.Value);
            Assert.Equal(picker.Color, Ui.Field<Label>(picker, "colorPreviewLabel").BackColor);

            // Moving the bar changes only the alpha of Color, and red, green and blue stay 10, 20
            // and 30.
            alpha.Value = 200;
            Assert.Equal(Color.FromArgb(200, 10, 20, 30), picker.Color);
        }

        [Fact]
        public void RgbaListBoxAddsSelectsAndRemoves()
        {
            var list = new RgbaListBox();
            list.AddItem(new Rgba(Color.Red));
            list.AddItem(new Rgba(Color.Blue));
            Assert.Equal(2, list.GetItemCount());
            Assert.Equal(new Rgba(Color.Blue), list.GetItem(1));

            list.SelectedIndex = 1;
            // Index 5 is past the two items; no exception is thrown, and the selection stays at
            // index 1.
            list.SelectedIndex = 5;
            Assert.Equal(new Rgba(Color.Blue), list.SelectedItem);

            // Removing item 0 moves blue down to index 0.
            list.RemoveItem(0);
            Assert.Equal(new Rgba(Color.Blue), list.GetItem(0));
            list.RemoveAllItems();
            Assert.Equal(0, list.GetItemCount());
        }
    }
}
