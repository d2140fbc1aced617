namespace JaldaVio.GUI
{
  partial class ColorPicker
  {
    #region Component Designer generated code
    private void InitializeComponent()
    {
      this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
      this.colorPreviewLabel = new System.Windows.Forms.Label();
      this.chooseColorButton = new System.Windows.Forms.Button();
      this.alphaTrackBar = new System.Windows.Forms.TrackBar();
      this.tableLayoutPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.alphaTrackBar)).BeginInit();
      this.SuspendLayout();
      //
      // tableLayoutPanel
      //
      this.tableLayoutPanel.ColumnCount = 3;
      this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
      this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
      this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel.Controls.Add(this.colorPreviewLabel, 0, 0);
      this.tableLayoutPanel.Controls.Add(this.chooseColorButton, 1, 0);
      this.tableLayoutPanel.Controls.Add(this.alphaTrackBar, 2, 0);
      this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanel.Name = "tableLayoutPanel";
      this.tableLayoutPanel.RowCount = 1;
      this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      //
      // colorPreviewLabel
      //
      this.colorPreviewLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.colorPreviewLabel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.colorPreviewLabel.Name = "colorPreviewLabel";
      //
      // chooseColorButton
      //
      this.chooseColorButton.Dock = System.Windows.Forms.DockStyle.Fill;
      this.chooseColorButton.Name = "chooseColorButton";
      this.chooseColorButton.Text = "...";
      this.chooseColorButton.Click += new System.EventHandler(this.chooseColorButton_Click);
      //
      // alphaTrackBar
      //
      this.alphaTrackBar.Dock = System.Windows.Forms.DockStyle.Fill;
      this.alphaTrackBar.Maximum = 255;
      this.alphaTrackBar.Name = "alphaTrackBar";
      this.alphaTrackBar.TickFrequency = 32;
      this.alphaTrackBar.Value = 255;
      this.alphaTrackBar.ValueChanged += new System.EventHandler(this.alphaTrackBar_ValueChanged);
      //
      // ColorPicker
      //
      this.Controls.Add(this.tableLayoutPanel);
      this.Name = "ColorPicker";
      this.Size = new System.Drawing.Size(200, 45);
      this.tableLayoutPanel.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.alphaTrackBar)).EndInit();
      this.ResumeLayout(false);
    }
    #endregion
  }
}
