using System;
using System.Windows.Forms;

namespace JaldaVio.Example
{
    /// <summary>
    /// A form holding the map control. Arguments: the Google Maps API key, then the JaldaVio licence key.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            var form = new Form { Text = "JaldaVio", Width = 900, Height = 650 };
            var map = new JaldaVio { Dock = DockStyle.Fill };
            form.Controls.Add(map);
            if (args.Length > 0)
                map.GoogleApiKey = args[0];
            if (args.Length > 1)
                map.JaldaVioLicenseKey = args[1];
            Application.Run(form);
        }
    }
}
