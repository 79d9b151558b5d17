/*
 * Registers and removes the .sdm file type for the current user under HKCU Software\Classes,
 * pointing opens at the given executable. Register writes the extension key, then the ProgId key
 * with its icon and open command. Unregister removes the ProgId, and removes the extension key
 * only when its default value still names this ProgId. Both then tell the shell that associations
 * changed, and both swallow any errors.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace WireCamSetup
{
    /// <summary>Per-user registration for .sdm (no admin).</summary>
    static class FileAssociation
    {
        const string ProgId = "WireCam.sdm";
        const string Ext = ".sdm";
        const string Classes = @"Software\Classes";

        [DllImport("shell32.dll")]
        static extern void SHChangeNotify(int eventId, uint flags, IntPtr item1, IntPtr item2);
        const int SHCNE_ASSOCCHANGED = 0x08000000;
        const uint SHCNF_IDLIST = 0x0000;

        public static void Register(string exePath)
        {
            try
            {
                // Quoting keeps paths with spaces intact. The open command becomes e.g.
                // "C:\x\WireCam.exe" "%1", and the icon entry adds ",0" to select the first icon
                // in the exe.
                string cmd = "\"" + exePath + "\"";

                using (RegistryKey k = Registry.CurrentUser.CreateSubKey(Classes + "\\" + Ext))
                {
                    // If the extension key can't be created, Register stops before writing the
                    // ProgId or notifying the shell.
                    if (k == null) return;
                    k.SetValue("", ProgId);
                    using (RegistryKey ow = k.CreateSubKey("OpenWithProgids"))
                        ow?.SetValue(ProgId, "");
                }

                using (RegistryKey root = Registry.CurrentUser.CreateSubKey(Classes + "\\" + ProgId))
                {
                    if (root == null) return;
                    root.SetValue("", "Program WireCam");
                    using (RegistryKey icon = root.CreateSubKey("DefaultIcon"))
                        icon?.SetValue("", cmd + ",0");
                    using (RegistryKey open = root.CreateSubKey(@"shell\open\command"))
                        open?.SetValue("", cmd + " \"%1\"");
                }

                NotifyShell();
            }
            catch { }
        }

        public static void Unregister()
        {
            try
            {
                using (RegistryKey k = Registry.CurrentUser.OpenSubKey(Classes + "\\" + Ext, true))
                {
                    if (k != null)
                    {
                        string v = k.GetValue("") as string;
                        try
                        {
                            using (RegistryKey ow = k.OpenSubKey("OpenWithProgids", true))
                                ow?.DeleteValue(ProgId, false);
                        }
                        catch { }
                        // Drops the whole .sdm key only while its default is still this ProgId, so
                        // an extension since claimed by another program keeps its setting.
                        // Otherwise only the OpenWithProgids entry is removed.
                        if (string.Equals(v, ProgId, StringComparison.OrdinalIgnoreCase))
                        {
                            try { Registry.CurrentUser.DeleteSubKeyTree(Classes + "\\" + Ext, false); }
                            catch { }
                        }
                    }
                }
                // The ProgId key is deleted whether or not the extension still pointed to it.
                try { Registry.CurrentUser.DeleteSubKeyTree(Classes + "\\" + ProgId, false); }
                catch { }
                NotifyShell();
            }
            catch { }
        }

        static void NotifyShell()
        {
            // SHCNE_ASSOCCHANGED asks the shell to refresh its view of file associations so the
            // changed icon and open handler are picked up.
            try { SHChangeNotify(SHCNE_ASSOCCHANGED, SHCNF_IDLIST, IntPtr.Zero, IntPtr.Zero); }
            catch { }
        }
    }
}
