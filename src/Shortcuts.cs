/*
 * Creates and removes the Windows shortcut files for an installation: a Start Menu folder holding
 * one link to the app and one to its uninstaller. Create drives the WScript.Shell COM object
 * late-bound through dynamic and swallows every failure, so a missing shell object or a failed
 * save leaves no shortcut and raises no error. CreateStartMenu and RemoveStartMenu both first
 * delete a lone WireCam.lnk directly under the user's Start Menu Programs folder, then work inside
 * InstallPaths.StartMenuFolder.
 */
using System;
using System.IO;

namespace WireCamSetup
{
    internal static class Shortcuts
    {
        public static void Create(string lnkPath, string target, string workDir, string description)
        {
            try
            {
                string dir = Path.GetDirectoryName(lnkPath);
                // The parent folder is created first so Save does not fail on a missing directory;
                // a bare file name yields no directory and skips this.
                if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);

                Type shellType = Type.GetTypeFromProgID("WScript.Shell");
                // When the ProgID is not registered there is no shell object to use, so the method
                // returns without a shortcut.
                if (shellType == null) return;

                dynamic shell = Activator.CreateInstance(shellType);
                dynamic sc = shell.CreateShortcut(lnkPath);
                sc.TargetPath = target;
                sc.WorkingDirectory = workDir;
                sc.Description = description;
                sc.Save();
            }
            catch
            {
                /* shortcut is optional */
            }
        }

        /// <summary>
        /// Deletes one file if present and ignores any error, so callers can use it on paths that
        /// may be locked or already gone.
        /// </summary>
        public static void TryDelete(string path)
        {
            try { if (File.Exists(path)) File.Delete(path); }
            catch { }
        }

        public static void CreateStartMenu(string installDir)
        {
            // Clears the single shortcut that sits directly under Programs, so it is not left
            // beside the new folder.
            RemoveLegacyStartMenuShortcut();
            string folder = InstallPaths.StartMenuFolder;
            Directory.CreateDirectory(folder);
            Create(Path.Combine(folder, "WireCAM.lnk"),
                   Path.Combine(installDir, InstallPaths.AppExe), installDir, "WireCam");
            Create(Path.Combine(folder, "Odinstaluj WireCam.lnk"),
                   Path.Combine(installDir, InstallPaths.UninstallExe), installDir, "Odinstaluj WireCam");
        }

        public static void RemoveStartMenu()
        {
            RemoveLegacyStartMenuShortcut();
            try
            {
                string folder = InstallPaths.StartMenuFolder;
                if (!Directory.Exists(folder)) return;
                foreach (string lnk in Directory.GetFiles(folder, "*.lnk"))
                    TryDelete(lnk);
                // The folder itself is removed only when nothing but the deleted .lnk files was in
                // it, so any other files the user put there keep it alive.
                if (Directory.GetFileSystemEntries(folder).Length == 0)
                    Directory.Delete(folder);
            }
            catch { }
        }

        private static void RemoveLegacyStartMenuShortcut()
        {
            TryDelete(Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.StartMenu),
                "Programs", "WireCam.lnk"));
        }
    }
}
