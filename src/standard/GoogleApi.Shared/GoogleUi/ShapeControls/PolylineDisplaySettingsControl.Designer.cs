namespace JaldaVio.DisplaySettings.GUI
{
    partial class PolylineDisplaySettingsControl
    {
        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.IDgroupBox_outer = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_outer = new System.Windows.Forms.TableLayoutPanel();
            this.label_BrushColor = new System.Windows.Forms.Label();
            this.colorPicker_BrushColor = new global::JaldaVio.GUI.ColorPicker();
            this.label_BrushOpacity = new System.Windows.Forms.Label();
            this.numericTextBox_BrushOpacity = new System.Windows.Forms.TextBox();
            this.label_BrushWidth = new System.Windows.Forms.Label();
            this.numericTextBox_BrushWidth = new System.Windows.Forms.TextBox();
            this.radioButton_dashed = new System.Windows.Forms.RadioButton();
            this.listBox_DashStyle = new System.Windows.Forms.ComboBox();
            this.radioButton_arrow = new System.Windows.Forms.RadioButton();
            this.listBox_ArrowStyle = new System.Windows.Forms.ComboBox();
            this.IDgroupBox_outer.SuspendLayout();
            this.tableLayoutPanel_outer.SuspendLayout();
            this.SuspendLayout();
            //
            // IDgroupBox_outer
            //
            this.IDgroupBox_outer.Controls.Add(this.tableLayoutPanel_outer);
            this.IDgroupBox_outer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.IDgroupBox_outer.Name = "IDgroupBox_outer";
            this.IDgroupBox_outer.Text = "Polyline";
            //
            // tableLayoutPanel_outer
            //
            this.tableLayoutPanel_outer.ColumnCount = 2;
            this.tableLayoutPanel_outer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel_outer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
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
            this.tableLayoutPanel_outer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_outer.Name = "tableLayoutPanel_outer";
            this.tableLayoutPanel_outer.RowCount = 5;
            this.tableLayoutPanel_outer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel_outer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel_outer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel_outer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel_outer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            //
            // label_BrushColor
            //
            this.label_BrushColor.Name = "label_BrushColor";
            this.label_BrushColor.Text = "Color";
            //
            // colorPicker_BrushColor
            //
            this.colorPicker_BrushColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.colorPicker_BrushColor.Name = "colorPicker_BrushColor";
            //
            // label_BrushOpacity
            //
            this.label_BrushOpacity.Name = "label_BrushOpacity";
            this.label_BrushOpacity.Text = "Opacity";
            //
            // numericTextBox_BrushOpacity
            //
            this.numericTextBox_BrushOpacity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numericTextBox_BrushOpacity.Name = "numericTextBox_BrushOpacity";
            //
            // label_BrushWidth
            //
            this.label_BrushWidth.Name = "label_BrushWidth";
            this.label_BrushWidth.Text = "Stroke Weight";
            //
            // numericTextBox_BrushWidth
            //
            this.numericTextBox_BrushWidth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numericTextBox_BrushWidth.Name = "numericTextBox_BrushWidth";
            //
            // radioButton_dashed
            //
            this.radioButton_dashed.Name = "radioButton_dashed";
            this.radioButton_dashed.Text = "Dashed";
            this.radioButton_dashed.CheckedChanged += new System.EventHandler(this.OnSelectRadioButton_DashedLine);
            //
            // listBox_DashStyle
            //
            this.listBox_DashStyle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBox_DashStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.listBox_DashStyle.Name = "listBox_DashStyle";
            //
            // radioButton_arrow
            //
            this.radioButton_arrow.Name = "radioButton_arrow";
            this.radioButton_arrow.Text = "Arrow";
            this.radioButton_arrow.CheckedChanged += new System.EventHandler(this.OnSelectRadioButton_ArrowLine);
            //
            // listBox_ArrowStyle
            //
            this.listBox_ArrowStyle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBox_ArrowStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.listBox_ArrowStyle.Name = "listBox_ArrowStyle";
            //
            // PolylineDisplaySettingsControl
            //
            this.Controls.Add(this.IDgroupBox_outer);
            this.Name = "PolylineDisplaySettingsControl";
            this.Size = new System.Drawing.Size(320, 210);
            this.IDgroupBox_outer.ResumeLayout(false);
            this.tableLayoutPanel_outer.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
