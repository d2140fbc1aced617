/*
 * Edits a MarkerDisplaySettings object owned by the control, with one color picker and one opacity
 * box per kind of pin. Array position i stands for the pin kind (MarkerTypeOption)i, so the picker
 * and box arrays must keep the same order as that enum. Assigning DisplaySettings copies the
 * values and redisplays them. SaveDisplaySettingsFromUi validates every box before writing
 * anything back.
 */
using JaldaVio.Features.Markers;
using JaldaVio.GUI;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace JaldaVio.DisplaySettings.GUI
{
    /// <summary>
    /// Shows and edits marker display settings: the fill color and fill opacity of each kind of pin.
    /// </summary>
    public partial class MarkerDisplaySettingsControl : UserControl
    {
        readonly MarkerDisplaySettings _displaySettings;

        private GroupBox groupBox;
        private TableLayoutPanel tableLayoutPanel;
        private ColorPicker[] colorPickers;
        private TextBox[] opacityTextBoxes;

        /// <summary>
        /// Stores / displays the marker display settings of this control
        /// </summary>
        public MarkerDisplaySettings DisplaySettings
        {
            get { return _displaySettings; }
            set
            {
                // An equal object changes nothing and keeps unsaved edits on screen.
                if (_displaySettings.Equals(value))
                    return;

                _displaySettings.CopyFrom(value);
                UpdateUI();
            }
        }

        private IContainer components = null;

        public MarkerDisplaySettingsControl()
        {
            InitializeComponent();

            _displaySettings = new MarkerDisplaySettings();

            UpdateUI();
        }

        public void SaveDisplaySettingsFromUi()
        {
            // All boxes are parsed into this array first, so one bad box throws before any pin's
            // settings change.
            double[] fillOpacities = new double[opacityTextBoxes.Length];
            for (int i = 0; i < opacityTextBoxes.Length; i++)
            {
                if (String.IsNullOrEmpty(opacityTextBoxes[i].Text))
                    throw new ArgumentException(EncodedStringReader.Read("pO^\\VKF\u001FRJLK\u001FQPK\u001F]Z\u001FZROKF"));

                // The accepted range is 0.0 to 1.0 inclusive: "0.5" passes, while "-1" clears its
                // box and throws.
                if (double.TryParse(opacityTextBoxes[i].Text, out fillOpacities[i]) == false || fillOpacities[i] < 0.0 || fillOpacities[i] > 1.0)
                {
                    opacityTextBoxes[i].Text = EncodedStringReader.Read("");
                    throw new ArgumentException(EncodedStringReader.Read(""));
                }
            }

            for (int i = 0; i < colorPickers.Length; i++)
            {
                // Position i maps to the pin kind (MarkerTypeOption)i; for example, index 0 maps
                // to the enum member whose value is 0.
                DynamicMarkerDisplaySettings pinDisplaySettings = _displaySettings[(MarkerTypeOption)i];
                pinDisplaySettings.FillColor = colorPickers[i].Color;
                pinDisplaySettings.FillOpacity = fillOpacities[i];
            }
        }

        void UpdateUI()
        {
            for (int i = 0; i < colorPickers.Length; i++)
            {
                // Uses the same index-to-kind mapping as the save, so what is shown and what is
                // written back line up.
                colorPickers[i].Color = _displaySettings[(MarkerTypeOption)i].FillColor;
                opacityTextBoxes[i].Text = _displaySettings[(MarkerTypeOption)i].FillOpacity.ToString();
            }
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
