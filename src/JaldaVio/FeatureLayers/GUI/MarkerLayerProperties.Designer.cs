using System;
using System.Drawing;
using System.Windows.Forms;

namespace JaldaVio.FeatureLayers.GUI
{
  partial class MarkerLayerProperties
  {
    #region Component Designer generated code
    private void InitializeComponent()
    {
      this.groupBox = new GroupBox();
      this.tableLayoutPanel = new TableLayoutPanel();
      this.displaySettingsControl = new global::JaldaVio.DisplaySettings.GUI.MarkerDisplaySettingsControl();
      this.highlightDisplaySettingsControl = new global::JaldaVio.DisplaySettings.GUI.MarkerDisplaySettingsControl();
      this.showDescriptionLabel = new Label();
      this.showDescriptionCheckBox = new CheckBox();
      this.inspectableLabel = new Label();
      this.inspectableCheckBox = new CheckBox();
      this.clickableLabel = new Label();
      this.clickableCheckBox = new CheckBox();
      this.doubleClickableLabel = new Label();
      this.doubleClickableCheckBox = new CheckBox();
      this.visibleLabel = new Label();
      this.visibleCheckBox = new CheckBox();
      this.applyButton = new Button();
      this.statusLabel = new Label();
      this.groupBox.SuspendLayout();
      this.tableLayoutPanel.SuspendLayout();
      this.SuspendLayout();
      this.groupBox.Controls.Add(this.tableLayoutPanel);
      this.groupBox.Dock = DockStyle.Fill;
      this.groupBox.Text = "Marker Layer";
      this.tableLayoutPanel.ColumnCount = 2;
      this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
      this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
      this.tableLayoutPanel.Controls.Add(this.displaySettingsControl, 0, 0);
      this.tableLayoutPanel.SetColumnSpan(this.displaySettingsControl, 2);
      this.tableLayoutPanel.Controls.Add(this.highlightDisplaySettingsControl, 0, 1);
      this.tableLayoutPanel.SetColumnSpan(this.highlightDisplaySettingsControl, 2);
      this.tableLayoutPanel.Controls.Add(this.showDescriptionLabel, 0, 2);
      this.tableLayoutPanel.Controls.Add(this.showDescriptionCheckBox, 1, 2);
      this.tableLayoutPanel.Controls.Add(this.inspectableLabel, 0, 3);
      this.tableLayoutPanel.Controls.Add(this.inspectableCheckBox, 1, 3);
      this.tableLayoutPanel.Controls.Add(this.clickableLabel, 0, 4);
      this.tableLayoutPanel.Controls.Add(this.clickableCheckBox, 1, 4);
      this.tableLayoutPanel.Controls.Add(this.doubleClickableLabel, 0, 5);
      this.tableLayoutPanel.Controls.Add(this.doubleClickableCheckBox, 1, 5);
      this.tableLayoutPanel.Controls.Add(this.visibleLabel, 0, 6);
      this.tableLayoutPanel.Controls.Add(this.visibleCheckBox, 1, 6);
      this.tableLayoutPanel.Controls.Add(this.applyButton, 0, 7);
      this.tableLayoutPanel.Controls.Add(this.statusLabel, 1, 7);
      this.tableLayoutPanel.Dock = DockStyle.Fill;
      this.tableLayoutPanel.RowCount = 8;
      this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 240F));
      this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 240F));
      this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
      this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
      this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
      this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
      this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
      this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
      this.displaySettingsControl.Dock = DockStyle.Fill;
      this.highlightDisplaySettingsControl.Dock = DockStyle.Fill;
      this.showDescriptionLabel.Text = "Show Description";
      this.showDescriptionCheckBox.Dock = DockStyle.Fill;
      this.inspectableLabel.Text = "Inspectable";
      this.inspectableCheckBox.Dock = DockStyle.Fill;
      this.clickableLabel.Text = "Clickable";
      this.clickableCheckBox.Dock = DockStyle.Fill;
      this.doubleClickableLabel.Text = "Double Clickable";
      this.doubleClickableCheckBox.Dock = DockStyle.Fill;
      this.visibleLabel.Text = "Visible";
      this.visibleCheckBox.Dock = DockStyle.Fill;
      this.applyButton.Text = "Apply";
      this.applyButton.Click += new EventHandler(this.applyButton_Click);
      this.statusLabel.Dock = DockStyle.Fill;
      this.Controls.Add(this.groupBox);
      this.Size = new Size(340, 700);
      this.groupBox.ResumeLayout(false);
      this.tableLayoutPanel.ResumeLayout(false);
      this.ResumeLayout(false);
    }
    #endregion
  }
}
