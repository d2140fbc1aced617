using System;
using System.Drawing;
using System.Windows.Forms;

namespace JaldaVio.DisplaySettings.GUI
{
    partial class HeatmapDisplaySettingsControl
    {
        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.groupBox = new GroupBox();
            this.tableLayoutPanel = new TableLayoutPanel();
            this.label_Gradient = new Label();
            this.rgbaListBox_Gradient = new global::JaldaVio.GoogleData.GUI.RgbaListBox();
            this.button_AddColor = new Button();
            this.colorPicker_Gradient = new global::JaldaVio.GUI.ColorPicker();
            this.button_RemoveColor = new Button();
            this.label_Opacity = new Label();
            this.numericTextBox_Opacity = new TextBox();
            this.label_Radius = new Label();
            this.numericTextBox_Radius = new TextBox();
            this.groupBox.SuspendLayout();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            this.groupBox.Controls.Add(this.tableLayoutPanel);
            this.groupBox.Dock = DockStyle.Fill;
            this.groupBox.Text = "Heatmap";
            this.tableLayoutPanel.ColumnCount = 2;
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel.Controls.Add(this.label_Gradient, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.rgbaListBox_Gradient, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.button_AddColor, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.colorPicker_Gradient, 1, 1);
            this.tableLayoutPanel.Controls.Add(this.button_RemoveColor, 0, 2);
            this.tableLayoutPanel.Controls.Add(this.label_Opacity, 0, 3);
            this.tableLayoutPanel.Controls.Add(this.numericTextBox_Opacity, 1, 3);
            this.tableLayoutPanel.Controls.Add(this.label_Radius, 0, 4);
            this.tableLayoutPanel.Controls.Add(this.numericTextBox_Radius, 1, 4);
            this.tableLayoutPanel.Dock = DockStyle.Fill;
            this.tableLayoutPanel.RowCount = 5;
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 80F));
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.label_Gradient.Text = "Gradient";
            this.rgbaListBox_Gradient.Dock = DockStyle.Fill;
            this.button_AddColor.Text = "Add";
            this.button_AddColor.Click += new EventHandler(this.OnClickButton_AddColor);
            this.colorPicker_Gradient.Dock = DockStyle.Fill;
            this.button_RemoveColor.Text = "Remove";
            this.button_RemoveColor.Click += new EventHandler(this.OnClickButton_RemoveColor);
            this.label_Opacity.Text = "Opacity";
            this.numericTextBox_Opacity.Dock = DockStyle.Fill;
            this.label_Radius.Text = "Radius";
            this.numericTextBox_Radius.Dock = DockStyle.Fill;
            this.Controls.Add(this.groupBox);
            this.Size = new Size(320, 250);
            this.groupBox.ResumeLayout(false);
            this.tableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
