using System.Drawing;
using System.Windows.Forms;

namespace JaldaVio.GoogleData.GUI
{
    partial class RgbaListBox
    {
        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.listBox_pick = new ListBox();
            this.SuspendLayout();
            this.listBox_pick.Dock = DockStyle.Fill;
            this.listBox_pick.IntegralHeight = false;
            this.Controls.Add(this.listBox_pick);
            this.Size = new Size(200, 80);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
