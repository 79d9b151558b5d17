using System;
using System.Windows.Forms;

namespace WireCamSetup
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new UninstallForm());
        }
    }
}
