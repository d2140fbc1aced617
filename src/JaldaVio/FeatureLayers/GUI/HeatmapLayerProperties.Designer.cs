using System;
using System.Drawing;
using System.Windows.Forms;

namespace JaldaVio.FeatureLayers.GUI
{
  partial class HeatmapLayerProperties
  {
    #region Component Designer generated code
    private void InitializeComponent()
    {
      this.groupBox = new GroupBox();
      this.tableLayoutPanel = new TableLayoutPanel();
      this.displaySettingsControl = new global::JaldaVio.DisplaySettings.GUI.HeatmapDisplaySettingsControl();
      this.highlightDisplaySettingsControl = new global::JaldaVio.DisplaySettings.GUI.HeatmapDisplaySettingsControl();
      this.visibleLabel = new Label();
      this.visibleCheckBox = new CheckBox();
      this.applyButton = new Button();
      this.statusLabel = new Label();
      this.groupBox.SuspendLayout();
      this.tableLayoutPanel.SuspendLayout();
      this.SuspendLayout();
      this.groupBox.Controls.Add(this.tableLayoutPanel);
      this.groupBox.Dock = DockStyle.Fill;
      this.groupBox.Text = "Heatmap Layer";
      this.tableLayoutPanel.ColumnCount = 2;
      this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
      this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
      this.tableLayoutPanel.Controls.Add(this.displaySettingsControl, 0, 0);
      this.tableLayoutPanel.SetColumnSpan(this.displaySettingsControl, 2);
      this.tableLayoutPanel.Controls.Add(this.highlightDisplaySettingsControl, 0, 1);
      this.tableLayoutPanel.SetColumnSpan(this.highlightDisplaySettingsControl, 2);
      this.tableLayoutPanel.Controls.Add(this.visibleLabel, 0, 2);
      this.tableLayoutPanel.Controls.Add(this.visibleCheckBox, 1, 2);
      this.tableLayoutPanel.Controls.Add(this.applyButton, 0, 3);
      this.tableLayoutPanel.Controls.Add(this.statusLabel, 1, 3);
      this.tableLayoutPanel.Dock = DockStyle.Fill;
      this.tableLayoutPanel.RowCount = 4;
      this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 260F));
      this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 260F));
      this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
      this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
      this.displaySettingsControl.Dock = DockStyle.Fill;
      this.highlightDisplaySettingsControl.Dock = DockStyle.Fill;
      this.visibleLabel.Text = "Visible";
      this.visibleCheckBox.Dock = DockStyle.Fill;
      this.applyButton.Text = "Apply";
      this.applyButton.Click += new EventHandler(this.applyButton_Click);
      this.statusLabel.Dock = DockStyle.Fill;
      this.Controls.Add(this.groupBox);
      this.Size = new Size(340, 660);
      this.groupBox.ResumeLayout(false);
      this.tableLayoutPanel.ResumeLayout(false);
      this.ResumeLayout(false);
    }
    #endregion
  }
}
