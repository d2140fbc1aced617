using System.Drawing;
using System.Windows.Forms;

namespace JaldaVio.DisplaySettings.GUI
{
    partial class MarkerDisplaySettingsControl
    {
        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.groupBox = new GroupBox();
            this.tableLayoutPanel = new TableLayoutPanel();
            string[] pinNames = System.Enum.GetNames(typeof(global::JaldaVio.Features.Markers.MarkerTypeOption));
            this.colorPickers = new global::JaldaVio.GUI.ColorPicker[pinNames.Length];
            this.opacityTextBoxes = new TextBox[pinNames.Length];
            this.groupBox.SuspendLayout();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            this.groupBox.Controls.Add(this.tableLayoutPanel);
            this.groupBox.Dock = DockStyle.Fill;
            this.groupBox.Text = "Markers";
            this.tableLayoutPanel.ColumnCount = 3;
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70F));
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50F));
            this.tableLayoutPanel.Dock = DockStyle.Fill;
            this.tableLayoutPanel.RowCount = pinNames.Length;
            for (int i = 0; i < pinNames.Length; i++)
            {
                this.colorPickers[i] = new global::JaldaVio.GUI.ColorPicker();
                this.colorPickers[i].Dock = DockStyle.Fill;
                this.opacityTextBoxes[i] = new TextBox();
                this.opacityTextBoxes[i].Dock = DockStyle.Fill;
                this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
                this.tableLayoutPanel.Controls.Add(new Label() { Text = pinNames[i] }, 0, i);
                this.tableLayoutPanel.Controls.Add(this.colorPickers[i], 1, i);
                this.tableLayoutPanel.Controls.Add(this.opacityTextBoxes[i], 2, i);
            }
            this.Controls.Add(this.groupBox);
            this.Size = new Size(320, 230);
            this.groupBox.ResumeLayout(false);
            this.tableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
