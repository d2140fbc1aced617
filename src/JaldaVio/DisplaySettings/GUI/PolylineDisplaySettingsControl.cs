/*
 * Lets the user edit a polyline's stroke color, opacity, width and either a dash style or an arrow
 * style, held in one PolylineDisplaySettings instance that the control owns. Assigning
 * DisplaySettings copies the given values into that instance and pushes them to the controls
 * through UpdateUI. SaveDisplaySettingsFromUi goes the other way: it checks the text boxes and
 * writes the control values back. Edits made in the controls only reach DisplaySettings after
 * SaveDisplaySettingsFromUi runs. The two radio-button handlers keep exactly one style mode active
 * and enable only its combo box.
 */
using JaldaVio.Features;
using JaldaVio.Styles;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ___codefort;

namespace JaldaVio.DisplaySettings.GUI
{
    public partial class PolylineDisplaySettingsControl : UserControl
    {
        /// <summary>
        /// Readonly, so the getter always hands out this same object and callers holding it see
        /// later values written by SaveDisplaySettingsFromUi.
        /// </summary>
        readonly PolylineDisplaySettings _displaySettings;

        private GroupBox IDgroupBox_outer;
        private TableLayoutPanel tableLayoutPanel_outer;
        private Label label_BrushColor;
        private Label label_BrushOpacity;
        private TextBox numericTextBox_BrushOpacity;
        private global::JaldaVio.GUI.ColorPicker colorPicker_BrushColor;
        private Label label_BrushWidth;
        private TextBox numericTextBox_BrushWidth;
        private RadioButton radioButton_dashed;
        private ComboBox listBox_DashStyle;
        private RadioButton radioButton_arrow;
        private ComboBox listBox_ArrowStyle;

        /// <summary>
        /// Shown as the caption of the outer group box.
        /// </summary>
        public string Title 
        { 
            get { return IDgroupBox_outer.Text; }
            set { IDgroupBox_outer.Text = value; }
        }

        /// <summary>
        /// Stores / displays the polyline display settings of this control
        /// </summary>
        public PolylineDisplaySettings DisplaySettings
        {
            get { return _displaySettings; }
            set
            {
                // When the values already match, UpdateUI is skipped, so anything the user has
                // typed but not saved stays in the controls.
                if (_displaySettings.Equals(value))                
                    return;                

                // The field is readonly, so new values are copied into the owned instance instead
                // of replacing it.
                _displaySettings.CopyFrom(value);
                UpdateUI();
            }
        }

        private IContainer components = null;

        public PolylineDisplaySettingsControl()
        {
            InitializeComponent();

            // Created before UpdateUI at the end of the constructor, which reads it.
            _displaySettings = new PolylineDisplaySettings();

            // Item order matters: SaveDisplaySettingsFromUi casts SelectedIndex to DashStyleOption
            // and UpdateUI casts the option back to an index, so item n must match enum value n.
            listBox_DashStyle.Items.Add(EncodedStringReader.Read("lPSV["));
            listBox_DashStyle.Items.Add(EncodedStringReader.Read("{^LW"));
            listBox_DashStyle.SelectedIndex = 0;

            // Same index-to-enum rule as the dash list, here for ArrowStyleOption.
            listBox_ArrowStyle.Items.Add(EncodedStringReader.Read("}^\\TH^M[|SPLZ[~MMPH"));
            listBox_ArrowStyle.Items.Add(EncodedStringReader.Read("}^\\TH^M[pOZQ~MMPH"));
            listBox_ArrowStyle.Items.Add(EncodedStringReader.Read("|VM\\SZ"));
            listBox_ArrowStyle.Items.Add(EncodedStringReader.Read("yPMH^M[|SPLZ[~MMPH"));
            listBox_ArrowStyle.Items.Add(EncodedStringReader.Read("yPMH^M[pOZQ~MMPH"));
            listBox_ArrowStyle.SelectedIndex = 0;

            // The combos must have items before this call, because UpdateUI sets SelectedIndex on
            // them.
            UpdateUI();
        }

        /// <summary>
        /// Every check runs before any assignment, so a thrown ArgumentException leaves
        /// _displaySettings unchanged. For example, opacity "0.5" with width "3" is saved, but
        /// width "0" throws.
        /// </summary>
        public void SaveDisplaySettingsFromUi()
        {
            if (String.IsNullOrEmpty(numericTextBox_BrushOpacity.Text))
                throw new ArgumentException(EncodedStringReader.Read("pO^\\VKF\u001FRJLK\u001FQPK\u001F]Z\u001FZROKF"));

            double strokeOpacity;
            // double.TryParse uses the current culture's number format.
            if (double.TryParse(numericTextBox_BrushOpacity.Text, out strokeOpacity) == false)
            {
                // A text box that fails to parse has its text replaced before the exception is
                // thrown.
                numericTextBox_BrushOpacity.Text = EncodedStringReader.Read("");
                throw new ArgumentException(EncodedStringReader.Read(""));
            }

            // Inclusive range, so 0.0 and 1.0 are both accepted.
            if (strokeOpacity < 0.0 || strokeOpacity > 1.0)
            {
                numericTextBox_BrushOpacity.Text = EncodedStringReader.Read("");
                throw new ArgumentException(EncodedStringReader.Read(""));
            }

            if (String.IsNullOrEmpty(numericTextBox_BrushWidth.Text))
                throw new ArgumentException(EncodedStringReader.Read("lKMPTZ\u001FhZVXWK\u001FRJLK\u001FQPK\u001F]Z\u001FZROKF"));

            int brushWidth;
            if (int.TryParse(numericTextBox_BrushWidth.Text, out brushWidth) == false)
            {
                numericTextBox_BrushWidth.Text = EncodedStringReader.Read("");
                throw new ArgumentException(EncodedStringReader.Read(""));
            }

            // Width must be a whole number from 1 to 100. "150" parses but is rejected here, and
            // "2.5" fails int.TryParse.
            if (brushWidth < 1 || brushWidth > 100)
            {
                numericTextBox_BrushWidth.Text = EncodedStringReader.Read("");
                throw new ArgumentException(EncodedStringReader.Read(""));
            }

            _displaySettings.StrokeColor = colorPicker_BrushColor.Color;
            _displaySettings.StrokeOpacity = strokeOpacity;
            _displaySettings.StrokeWeight = brushWidth;

            // Only the style of the checked radio button is stored; the other combo's selection is
            // ignored.
            if (radioButton_dashed.Checked)
                _displaySettings.Style = new LineDashStyle((DashStyleOption)listBox_DashStyle.SelectedIndex);
            else
                _displaySettings.Style = new LineArrowStyle((ArrowStyleOption)listBox_ArrowStyle.SelectedIndex);
        }

        /// <summary>
        /// When this button becomes unchecked, the handler checks the other button, so exactly one
        /// mode stays active and only its combo is enabled.
        /// </summary>
        void OnSelectRadioButton_DashedLine(object sender, EventArgs e)
        {
            if (radioButton_dashed.Checked)
            {
                radioButton_arrow.Checked = false;
                listBox_DashStyle.Enabled = true;
                listBox_ArrowStyle.Enabled = false;
            }
            else
            {
                radioButton_arrow.Checked = true;
                listBox_DashStyle.Enabled = false;
                listBox_ArrowStyle.Enabled = true;
            }
        }

        /// <summary>
        /// Mirror of the dashed-line handler, with the roles of the two buttons and combos swapped.
        /// </summary>
        void OnSelectRadioButton_ArrowLine(object sender, EventArgs e)
        {
            if (radioButton_arrow.Checked)
            {
                radioButton_dashed.Checked = false;
                listBox_DashStyle.Enabled = false;
                listBox_ArrowStyle.Enabled = true;
            }
            else
            {
                radioButton_dashed.Checked = true;
                listBox_DashStyle.Enabled = true;
                listBox_ArrowStyle.Enabled = false;
            }
        }

        void UpdateUI()
        {
            colorPicker_BrushColor.Color = _displaySettings.StrokeColor;
            numericTextBox_BrushOpacity.Text = _displaySettings.StrokeOpacity.ToString();
            numericTextBox_BrushWidth.Text = _displaySettings.StrokeWeight.ToString();

            LineDashStyle lineDashStyle = _displaySettings.Style as LineDashStyle;
            LineArrowStyle lineArrowStyle = _displaySettings.Style as LineArrowStyle;
            // Any Style that is not a LineDashStyle, including null, selects the arrow button.
            radioButton_dashed.Checked = lineDashStyle != null;
            radioButton_arrow.Checked = lineDashStyle == null;
            if (lineDashStyle != null)
                listBox_DashStyle.SelectedIndex = (int)lineDashStyle.Option;
            // When Style is neither type, the arrow combo keeps its previous selection.
            if (lineArrowStyle != null)
                listBox_ArrowStyle.SelectedIndex = (int)lineArrowStyle.Option;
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
