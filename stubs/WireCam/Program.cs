// Stand-in for WireCam itself, the program that the setup installs, which is not in these
// sources: a window titled WireCam that shows the path of the file it was opened with, if any.
using System;
using System.Windows.Forms;

namespace WireCam
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            var form = new Form { Text = "WireCam", Width = 480, Height = 160 };
            form.Controls.Add(new Label { Text = args.Length > 0 ? args[0] : "", Dock = DockStyle.Fill });
            Application.Run(form);
        }
    }
}
