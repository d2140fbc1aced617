/*
 * Edits a HeatmapDisplaySettings object that the control owns for its whole life. Setting
 * DisplaySettings copies the given values into that object and refills the gradient list and the
 * two text boxes. The user then edits colors and text, and SaveDisplaySettingsFromUi validates the
 * text and writes everything back. Edits stay in the UI until that save is called, so reading
 * DisplaySettings before it gives the last saved or assigned values.
 */
using JaldaVio.GoogleData;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace JaldaVio.DisplaySettings.GUI
{
    /// <summary>
    /// Shows and edits heatmap display settings: the gradient, the opacity and the radius.
    /// </summary>
    public partial class HeatmapDisplaySettingsControl : UserControl
    {
        /// <summary>
        /// The getter hands out this same object, so a caller holding it sees later saves. The
        /// setter copies into it instead of replacing it.
        /// </summary>
        readonly HeatmapDisplaySettings _displaySettings;

        private GroupBox groupBox;
        private TableLayoutPanel tableLayoutPanel;
        private Label label_Gradient;
        private global::JaldaVio.GoogleData.GUI.RgbaListBox rgbaListBox_Gradient;
        private global::JaldaVio.GUI.ColorPicker colorPicker_Gradient;
        private Button button_AddColor;
        private Button button_RemoveColor;
        private Label label_Opacity;
        private TextBox numericTextBox_Opacity;
        private Label label_Radius;
        private TextBox numericTextBox_Radius;

        /// <summary>
        /// Stores / displays the heatmap display settings of this control
        /// </summary>
        public HeatmapDisplaySettings DisplaySettings
        {
            get { return _displaySettings; }
            set
            {
                // Equal settings skip the copy and the UI refresh, so unsaved edits survive
                // assigning an equal object.
                if (_displaySettings.Equals(value))
                    return;

                _displaySettings.CopyFrom(value);
                UpdateUI();
            }
        }

        private IContainer components = null;

        public HeatmapDisplaySettingsControl()
        {
            // The designer's controls must exist before UpdateUI fills them.
            InitializeComponent();

            _displaySettings = new HeatmapDisplaySettings();
            colorPicker_Gradient.AlphaBindingEnable = true;

            UpdateUI();
        }

        public void SaveDisplaySettingsFromUi()
        {
            // Each check throws before anything is written, so a failed save leaves the settings
            // untouched; an out-of-range value also clears its box.
            if (String.IsNullOrEmpty(numericTextBox_Opacity.Text))
                throw new ArgumentException(EncodedStringReader.Read("pO^\\VKF\u001FRJLK\u001FQPK\u001F]Z\u001FZROKF"));

            double opacity;
            // The range matches the Opacity setter's, 0.0 to 1.0 inclusive. "0.6" passes, and
            // "1.5" is rejected here instead of being silently replaced by 0.6 in the setter.
            if (double.TryParse(numericTextBox_Opacity.Text, out opacity) == false || opacity < 0.0 || opacity > 1.0)
            {
                numericTextBox_Opacity.Text = EncodedStringReader.Read("");
                throw new ArgumentException(EncodedStringReader.Read(""));
            }

            if (String.IsNullOrEmpty(numericTextBox_Radius.Text))
                throw new ArgumentException(EncodedStringReader.Read("m^[VJL\u001FRJLK\u001FQPK\u001F]Z\u001FZROKF"));

            int radius;
            // The range is 1 to 100 inclusive, as the Radius setter accepts; "0" would otherwise
            // become 10 there.
            if (int.TryParse(numericTextBox_Radius.Text, out radius) == false || radius < 1 || radius > 100)
            {
                numericTextBox_Radius.Text = EncodedStringReader.Read("");
                throw new ArgumentException(EncodedStringReader.Read(""));
            }

            // The gradient is rebuilt from the list box in its order, so the first item becomes
            // the lowest-intensity color. An empty list leaves an empty gradient.
            _displaySettings.Gradient.Clear();
            for (int i = 0; i < rgbaListBox_Gradient.GetItemCount(); i++)
                _displaySettings.Gradient.Add(rgbaListBox_Gradient.GetItem(i));
            _displaySettings.Opacity = opacity;
            _displaySettings.Radius = radius;
        }

        void UpdateUI()
        {
            // Clearing first keeps the list from gaining duplicates when UpdateUI runs again after
            // a new assignment.
            rgbaListBox_Gradient.RemoveAllItems();
            foreach (Rgba rgba in _displaySettings.Gradient)
                rgbaListBox_Gradient.AddItem(rgba);
            numericTextBox_Opacity.Text = _displaySettings.Opacity.ToString();
            numericTextBox_Radius.Text = _displaySettings.Radius.ToString();
        }

        void OnClickButton_AddColor(object sender, EventArgs e)
        {
            // Only the list box changes; the settings get the new color at the next save.
            rgbaListBox_Gradient.AddItem(new Rgba(colorPicker_Gradient.Color));
        }

        void OnClickButton_RemoveColor(object sender, EventArgs e)
        {
            // Does nothing when no item is selected, since SelectedIndex is then -1.
            if (rgbaListBox_Gradient.SelectedIndex >= 0)
                rgbaListBox_Gradient.RemoveItem(rgbaListBox_Gradient.SelectedIndex);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
