using System;
using System.IO;
using System.Windows.Forms;

namespace WireCamSetup
{
    static class Program
    {
        /// <summary>
        /// The same exe is the installer and, copied into the install folder as
        /// WireCamUninstall.exe, the uninstaller.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            if (string.Equals(Path.GetFileName(Application.ExecutablePath), InstallPaths.UninstallExe, StringComparison.OrdinalIgnoreCase))
                Application.Run(new UninstallForm());
            else
                Application.Run(new SetupForm());
        }
    }
}
