using System;
using System.Drawing;
using System.Windows.Forms;

namespace JaldaVio
{
    partial class JaldaVio
    {
        private Button btnStartOver;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.tableLayoutPanel = new TableLayoutPanel();
            this.webBrowser = new WebBrowser();
            this.hostControl = new HostControl();
            this.btnStartOver = new Button();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            this.tableLayoutPanel.ColumnCount = 2;
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel.Controls.Add(this.webBrowser, 0, 0);
            this.tableLayoutPanel.SetColumnSpan(this.webBrowser, 2);
            this.tableLayoutPanel.Controls.Add(this.hostControl, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.btnStartOver, 1, 1);
            this.tableLayoutPanel.Dock = DockStyle.Fill;
            this.tableLayoutPanel.RowCount = 2;
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel.RowStyles.Add(new RowStyle());
            this.webBrowser.Dock = DockStyle.Fill;
            this.hostControl.Dock = DockStyle.Fill;
            this.hostControl.TextAlign = ContentAlignment.MiddleLeft;
            this.hostControl.Visible = false;
            this.btnStartOver.AutoSize = true;
            this.btnStartOver.Text = "Start Over";
            this.btnStartOver.Click += new EventHandler(this.btnStartOver_Click);
            this.Controls.Add(this.tableLayoutPanel);
            this.Size = new Size(640, 480);
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
