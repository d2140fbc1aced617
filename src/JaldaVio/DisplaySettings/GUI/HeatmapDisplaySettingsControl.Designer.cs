namespace JaldaVio.DisplaySettings.GUI
{
    partial class HeatmapDisplaySettingsControl
    {
        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.groupBox = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.label_Gradient = new System.Windows.Forms.Label();
            this.rgbaListBox_Gradient = new global::JaldaVio.GoogleData.GUI.RgbaListBox();
            this.button_AddColor = new System.Windows.Forms.Button();
            this.colorPicker_Gradient = new global::JaldaVio.GUI.ColorPicker();
            this.button_RemoveColor = new System.Windows.Forms.Button();
            this.label_Opacity = new System.Windows.Forms.Label();
            this.numericTextBox_Opacity = new System.Windows.Forms.TextBox();
            this.label_Radius = new System.Windows.Forms.Label();
            this.numericTextBox_Radius = new System.Windows.Forms.TextBox();
            this.groupBox.SuspendLayout();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            //
            // groupBox
            //
            this.groupBox.Controls.Add(this.tableLayoutPanel);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox.Name = "groupBox";
            this.groupBox.Text = "Heatmap";
            //
            // tableLayoutPanel
            //
            this.tableLayoutPanel.ColumnCount = 2;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Controls.Add(this.label_Gradient, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.rgbaListBox_Gradient, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.button_AddColor, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.colorPicker_Gradient, 1, 1);
            this.tableLayoutPanel.Controls.Add(this.button_RemoveColor, 0, 2);
            this.tableLayoutPanel.Controls.Add(this.label_Opacity, 0, 3);
            this.tableLayoutPanel.Controls.Add(this.numericTextBox_Opacity, 1, 3);
            this.tableLayoutPanel.Controls.Add(this.label_Radius, 0, 4);
            this.tableLayoutPanel.Controls.Add(this.numericTextBox_Radius, 1, 4);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 5;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            //
            // label_Gradient
            //
            this.label_Gradient.Name = "label_Gradient";
            this.label_Gradient.Text = "Gradient";
            //
            // rgbaListBox_Gradient
            //
            this.rgbaListBox_Gradient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rgbaListBox_Gradient.Name = "rgbaListBox_Gradient";
            //
            // button_AddColor
            //
            this.button_AddColor.Name = "button_AddColor";
            this.button_AddColor.Text = "Add";
            this.button_AddColor.Click += new System.EventHandler(this.OnClickButton_AddColor);
            //
            // colorPicker_Gradient
            //
            this.colorPicker_Gradient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.colorPicker_Gradient.Name = "colorPicker_Gradient";
            //
            // button_RemoveColor
            //
            this.button_RemoveColor.Name = "button_RemoveColor";
            this.button_RemoveColor.Text = "Remove";
            this.button_RemoveColor.Click += new System.EventHandler(this.OnClickButton_RemoveColor);
            //
            // label_Opacity
            //
            this.label_Opacity.Name = "label_Opacity";
            this.label_Opacity.Text = "Opacity";
            //
            // numericTextBox_Opacity
            //
            this.numericTextBox_Opacity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numericTextBox_Opacity.Name = "numericTextBox_Opacity";
            //
            // label_Radius
            //
            this.label_Radius.Name = "label_Radius";
            this.label_Radius.Text = "Radius";
            //
            // numericTextBox_Radius
            //
            this.numericTextBox_Radius.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numericTextBox_Radius.Name = "numericTextBox_Radius";
            //
            // HeatmapDisplaySettingsControl
            //
            this.Controls.Add(this.groupBox);
            this.Name = "HeatmapDisplaySettingsControl";
            this.Size = new System.Drawing.Size(320, 250);
            this.groupBox.ResumeLayout(false);
            this.tableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
