namespace JaldaVio.GoogleData.GUI
{
    partial class RgbaListBox
    {
        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.listBox_pick = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            //
            // listBox_pick
            //
            this.listBox_pick.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBox_pick.IntegralHeight = false;
            this.listBox_pick.Name = "listBox_pick";
            //
            // RgbaListBox
            //
            this.Controls.Add(this.listBox_pick);
            this.Name = "RgbaListBox";
            this.Size = new System.Drawing.Size(200, 80);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
