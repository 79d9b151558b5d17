/*
 * Writes and reads a plain-text list of installed files, relative to the install folder. The list
 * is stored one per line with forward slashes under a '#' header, and it always includes the
 * manifest itself. LooksLikeInstall treats a folder as an install when it holds either the app exe
 * or the manifest.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace WireCamSetup
{
    /// <summary>
    /// Lists files the installer owns so uninstall never removes unknown data.
    /// </summary>
    static class InstallManifest
    {
        public static void Write(string installDir, IEnumerable<string> relativeFiles)
        {
            string path = Path.Combine(installDir, InstallPaths.ManifestName);
            var lines = new List<string> { "# WireCam" };
            foreach (string r in relativeFiles)
            {
                // Normalizes e.g. "\bin\a.dll" to "bin/a.dll"; entries that are empty after
                // trimming are dropped.
                string n = r.Replace('\\', '/').TrimStart('/');
                if (n.Length > 0) lines.Add(n);
            }
            if (!lines.Exists(l => string.Equals(l, InstallPaths.ManifestName, StringComparison.OrdinalIgnoreCase)))
                lines.Add(InstallPaths.ManifestName);
            File.WriteAllLines(path, lines);
        }

        public static List<string> Read(string installDir)
        {
            string path = Path.Combine(installDir, InstallPaths.ManifestName);
            var list = new List<string>();
            // A missing manifest yields an empty list rather than an error.
            if (!File.Exists(path)) return list;
            foreach (string raw in File.ReadAllLines(path))
            {
                string l = raw.Trim();
                // Blank lines and '#' lines, including the header, are skipped. Slashes are turned
                // back into the local directory separator.
                if (l.Length == 0 || l[0] == '#') continue;
                list.Add(l.Replace('/', Path.DirectorySeparatorChar));
            }
            return list;
        }

        public static bool LooksLikeInstall(string installDir)
        {
            if (File.Exists(Path.Combine(installDir, InstallPaths.AppExe))) return true;
            if (File.Exists(Path.Combine(installDir, InstallPaths.ManifestName))) return true;
            return false;
        }
    }
}
