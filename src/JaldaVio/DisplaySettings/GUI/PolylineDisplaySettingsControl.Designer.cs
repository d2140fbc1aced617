using System;
using System.Drawing;
using System.Windows.Forms;

namespace JaldaVio.DisplaySettings.GUI
{
    partial class PolylineDisplaySettingsControl
    {
        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.IDgroupBox_outer = new GroupBox();
            this.tableLayoutPanel_outer = new TableLayoutPanel();
            this.label_BrushColor = new Label();
            this.colorPicker_BrushColor = new global::JaldaVio.GUI.ColorPicker();
            this.label_BrushOpacity = new Label();
            this.numericTextBox_BrushOpacity = new TextBox();
            this.label_BrushWidth = new Label();
            this.numericTextBox_BrushWidth = new TextBox();
            this.radioButton_dashed = new RadioButton();
            this.listBox_DashStyle = new ComboBox();
            this.radioButton_arrow = new RadioButton();
            this.listBox_ArrowStyle = new ComboBox();
            this.IDgroupBox_outer.SuspendLayout();
            this.tableLayoutPanel_outer.SuspendLayout();
            this.SuspendLayout();
            this.IDgroupBox_outer.Controls.Add(this.tableLayoutPanel_outer);
            this.IDgroupBox_outer.Dock = DockStyle.Fill;
            this.IDgroupBox_outer.Text = "Polyline";
            this.tableLayoutPanel_outer.ColumnCount = 2;
            this.tableLayoutPanel_outer.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            this.tableLayoutPanel_outer.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel_outer.Controls.Add(this.label_BrushColor, 0, 0);
            this.tableLayoutPanel_outer.Controls.Add(this.colorPicker_BrushColor, 1, 0);
            this.tableLayoutPanel_outer.Controls.Add(this.label_BrushOpacity, 0, 1);
            this.tableLayoutPanel_outer.Controls.Add(this.numericTextBox_BrushOpacity, 1, 1);
            this.tableLayoutPanel_outer.Controls.Add(this.label_BrushWidth, 0, 2);
            this.tableLayoutPanel_outer.Controls.Add(this.numericTextBox_BrushWidth, 1, 2);
            this.tableLayoutPanel_outer.Controls.Add(this.radioButton_dashed, 0, 3);
            this.tableLayoutPanel_outer.Controls.Add(this.listBox_DashStyle, 1, 3);
            this.tableLayoutPanel_outer.Controls.Add(this.radioButton_arrow, 0, 4);
            this.tableLayoutPanel_outer.Controls.Add(this.listBox_ArrowStyle, 1, 4);
            this.tableLayoutPanel_outer.Dock = DockStyle.Fill;
            this.tableLayoutPanel_outer.RowCount = 5;
            this.tableLayoutPanel_outer.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            this.tableLayoutPanel_outer.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel_outer.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel_outer.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel_outer.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.label_BrushColor.Text = "Color";
            this.colorPicker_BrushColor.Dock = DockStyle.Fill;
            this.label_BrushOpacity.Text = "Opacity";
            this.numericTextBox_BrushOpacity.Dock = DockStyle.Fill;
            this.label_BrushWidth.Text = "Stroke Weight";
            this.numericTextBox_BrushWidth.Dock = DockStyle.Fill;
            this.radioButton_dashed.Text = "Dashed";
            this.radioButton_dashed.CheckedChanged += new EventHandler(this.OnSelectRadioButton_DashedLine);
            this.listBox_DashStyle.Dock = DockStyle.Fill;
            this.listBox_DashStyle.DropDownStyle = ComboBoxStyle.DropDownList;
            this.radioButton_arrow.Text = "Arrow";
            this.radioButton_arrow.CheckedChanged += new EventHandler(this.OnSelectRadioButton_ArrowLine);
            this.listBox_ArrowStyle.Dock = DockStyle.Fill;
            this.listBox_ArrowStyle.DropDownStyle = ComboBoxStyle.DropDownList;
            this.Controls.Add(this.IDgroupBox_outer);
            this.Size = new Size(320, 210);
            this.IDgroupBox_outer.ResumeLayout(false);
            this.tableLayoutPanel_outer.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
