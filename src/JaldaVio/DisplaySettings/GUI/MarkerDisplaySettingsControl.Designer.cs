namespace JaldaVio.DisplaySettings.GUI
{
    partial class MarkerDisplaySettingsControl
    {
        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.groupBox = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            string[] pinNames = System.Enum.GetNames(typeof(global::JaldaVio.Features.Markers.MarkerTypeOption));
            this.colorPickers = new global::JaldaVio.GUI.ColorPicker[pinNames.Length];
            this.opacityTextBoxes = new System.Windows.Forms.TextBox[pinNames.Length];
            this.groupBox.SuspendLayout();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            //
            // groupBox
            //
            this.groupBox.Controls.Add(this.tableLayoutPanel);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox.Name = "groupBox";
            this.groupBox.Text = "Markers";
            //
            // tableLayoutPanel: one row per kind of pin, with its name, fill color and fill opacity
            //
            this.tableLayoutPanel.ColumnCount = 3;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = pinNames.Length;
            for (int i = 0; i < pinNames.Length; i++)
            {
                this.colorPickers[i] = new global::JaldaVio.GUI.ColorPicker();
                this.colorPickers[i].Dock = System.Windows.Forms.DockStyle.Fill;
                this.opacityTextBoxes[i] = new System.Windows.Forms.TextBox();
                this.opacityTextBoxes[i].Dock = System.Windows.Forms.DockStyle.Fill;
                this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
                this.tableLayoutPanel.Controls.Add(new System.Windows.Forms.Label() { Text = pinNames[i] }, 0, i);
                this.tableLayoutPanel.Controls.Add(this.colorPickers[i], 1, i);
                this.tableLayoutPanel.Controls.Add(this.opacityTextBoxes[i], 2, i);
            }
            //
            // MarkerDisplaySettingsControl
            //
            this.Controls.Add(this.groupBox);
            this.Name = "MarkerDisplaySettingsControl";
            this.Size = new System.Drawing.Size(320, 230);
            this.groupBox.ResumeLayout(false);
            this.tableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
