using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace JaldaVio.GUI
{
  partial class ColorPicker
  {
    #region Component Designer generated code
    private void InitializeComponent()
    {
      this.tableLayoutPanel = new TableLayoutPanel();
      this.colorPreviewLabel = new Label();
      this.chooseColorButton = new Button();
      this.alphaTrackBar = new TrackBar();
      this.tableLayoutPanel.SuspendLayout();
      ((ISupportInitialize)(this.alphaTrackBar)).BeginInit();
      this.SuspendLayout();
      this.tableLayoutPanel.ColumnCount = 3;
      this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 40F));
      this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30F));
      this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
      this.tableLayoutPanel.Controls.Add(this.colorPreviewLabel, 0, 0);
      this.tableLayoutPanel.Controls.Add(this.chooseColorButton, 1, 0);
      this.tableLayoutPanel.Controls.Add(this.alphaTrackBar, 2, 0);
      this.tableLayoutPanel.Dock = DockStyle.Fill;
      this.tableLayoutPanel.RowCount = 1;
      this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
      this.colorPreviewLabel.BorderStyle = BorderStyle.FixedSingle;
      this.colorPreviewLabel.Dock = DockStyle.Fill;
      this.chooseColorButton.Dock = DockStyle.Fill;
      this.chooseColorButton.Text = "...";
      this.chooseColorButton.Click += new EventHandler(this.chooseColorButton_Click);
      this.alphaTrackBar.Dock = DockStyle.Fill;
      this.alphaTrackBar.Maximum = 255;
      this.alphaTrackBar.TickFrequency = 32;
      this.alphaTrackBar.Value = 255;
      this.alphaTrackBar.ValueChanged += new EventHandler(this.alphaTrackBar_ValueChanged);
      this.Controls.Add(this.tableLayoutPanel);
      this.Size = new Size(200, 45);
      this.tableLayoutPanel.ResumeLayout(false);
      ((ISupportInitialize)(this.alphaTrackBar)).EndInit();
      this.ResumeLayout(false);
    }
    #endregion
  }
}
