/*
 * Holds the names and locations used by the install: the per-user default folder under
 * LocalApplicationData\Programs\WireCam, the Start Menu folder, the desktop shortcut, and a small
 * text file that remembers the last install folder. SaveLast, ReadLast and ClearLastIfMatches
 * maintain that file and ignore IO errors. GuessUninstallDir falls back to it when the running exe
 * does not sit beside WireCam.exe.
 */
using System;
using System.IO;

namespace WireCamSetup
{
    static class InstallPaths
    {
        public const string AppExe = "WireCam.exe";
        public const string UninstallExe = "WireCamUninstall.exe";
        public const string ManifestName = "WireCam.install.txt";

        public static string DefaultInstallDir
        {
            get
            {
                return Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                    "Programs", "WireCam");
            }
        }

        public static string StartMenuFolder
        {
            get
            {
                return Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.StartMenu),
                    "Programs", "WireCam");
            }
        }

        public static string DesktopShortcut
        {
            get
            {
                return Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory),
                    "WireCam.lnk");
            }
        }

        /// <summary>Last install folder (e.g. E:\WireCam) for uninstaller hints.</summary>
        public static string LastPathFile
        {
            get
            {
                return Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                    "WireCam", "install-path.txt");
            }
        }

        public static void SaveLast(string dir)
        {
            try
            {
                string p = LastPathFile;
                string parent = Path.GetDirectoryName(p);
                // Creates the LocalApplicationData\WireCam folder first because WriteAllText does
                // not create missing directories.
                if (!string.IsNullOrEmpty(parent)) Directory.CreateDirectory(parent);
                File.WriteAllText(p, dir);
            }
            catch { }
        }

        public static string ReadLast()
        {
            try
            {
                string p = LastPathFile;
                if (File.Exists(p))
                {
                    string s = File.ReadAllText(p).Trim();
                    // Empty or whitespace-only content counts as no saved path and returns null,
                    // the same as a missing file.
                    if (s.Length > 0) return s;
                }
            }
            catch { }
            return null;
        }

        public static void ClearLastIfMatches(string dir)
        {
            try
            {
                string last = ReadLast();
                // Compares full paths case-insensitively with trailing slashes removed, so
                // "E:\WireCam\" matches "e:\wirecam". The file is deleted only when it names this
                // folder, which leaves a record of a different install in place.
                if (last != null &&
                    string.Equals(Path.GetFullPath(last).TrimEnd('\\', '/'), Path.GetFullPath(dir).TrimEnd('\\', '/'),
                        StringComparison.OrdinalIgnoreCase))
                {
                    string p = LastPathFile;
                    if (File.Exists(p)) File.Delete(p);
                }
            }
            catch { }
        }

        /// <summary>Install dir containing running exe, else last path, else default.</summary>
        public static string GuessUninstallDir(string runningExe)
        {
            try
            {
                // An exe whose folder also holds WireCam.exe is taken to be inside the install.
                // Any path error falls through to the saved or default folder.
                if (!string.IsNullOrEmpty(runningExe))
                {
                    string dir = Path.GetDirectoryName(Path.GetFullPath(runningExe));
                    if (!string.IsNullOrEmpty(dir) && File.Exists(Path.Combine(dir, AppExe)))
                        return dir;
                }
            }
            catch { }
            // ReadLast returns null for a missing or blank file, which leaves the default folder
            // as the final answer.
            return ReadLast() ?? DefaultInstallDir;
        }
    }
}
