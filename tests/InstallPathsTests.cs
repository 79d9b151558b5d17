/*
 * Checks InstallPaths' remembered folder and its uninstall-folder guess, and FileAssociation's
 * per-user registry entries for .sdm. The first two tests wrap the real last-path file in
 * LastPathGuard so the user's own record is put back afterwards.
 */
using System.IO;
using Microsoft.Win32;
using Xunit;

namespace WireCamSetup.Tests
{
    public class InstallPathsTests
    {
        [Fact]
        public void Last_path_is_saved_read_and_cleared_only_for_the_same_folder()
        {
            using (new LastPathGuard())
            using (var d = new TempDir())
            using (var other = new TempDir())
            {
                // The guard has deleted any saved record, so nothing is read yet.
                Assert.Null(InstallPaths.ReadLast());
                InstallPaths.SaveLast(d.Path);
                Assert.Equal(d.Path, InstallPaths.ReadLast());
                InstallPaths.ClearLastIfMatches(other.Path);
                Assert.Equal(d.Path, InstallPaths.ReadLast());
                // An upper-cased copy of the same path still clears the record, so the match
                // ignores case.
                InstallPaths.ClearLastIfMatches(d.Path.ToUpperInvariant());
                Assert.Null(InstallPaths.ReadLast());
            }
        }

        [Fact]
        public void GuessUninstallDir_prefers_the_running_exe_folder_then_the_last_path()
        {
            using (new LastPathGuard())
            using (var install = new TempDir())
            using (var elsewhere = new TempDir())
            {
                install.File(InstallPaths.AppExe);
                // No saved path and no app exe beside the given uninstaller, so the guess falls
                // back to the default install folder.
                Assert.Equal(InstallPaths.DefaultInstallDir, InstallPaths.GuessUninstallDir(elsewhere[InstallPaths.UninstallExe]));
                InstallPaths.SaveLast(elsewhere.Path);
                // This folder holds the app exe, so it wins over the saved path.
                Assert.Equal(install.Path, InstallPaths.GuessUninstallDir(install[InstallPaths.UninstallExe]));
                // No app exe here, but the folder matches the saved path, which is returned.
                Assert.Equal(elsewhere.Path, InstallPaths.GuessUninstallDir(elsewhere[InstallPaths.UninstallExe]));
            }
        }

        [Fact]
        public void FileAssociation_registers_sdm_and_unregisters_only_its_own_claim()
        {
            // Both keys live under the current user's Software\Classes.
            const string ext = @"Software\Classes\.sdm", progId = @"Software\Classes\WireCam.sdm";
            try
            {
                FileAssociation.Register("/opt/Wire Cam/WireCam.exe");
                using (var k = Registry.CurrentUser.OpenSubKey(ext))
                    Assert.Equal("WireCam.sdm", k.GetValue(""));
                using (var k = Registry.CurrentUser.OpenSubKey(progId + @"\shell\open\command"))
                    Assert.Equal("\"/opt/Wire Cam/WireCam.exe\" \"%1\"", k.GetValue(""));

                FileAssociation.Unregister();
                Assert.Null(Registry.CurrentUser.OpenSubKey(ext));
                Assert.Null(Registry.CurrentUser.OpenSubKey(progId));

                FileAssociation.Register("/opt/WireCam.exe");
                // Pointing .sdm at another ProgID stands for another program taking it over;
                // Unregister must then keep the .sdm key yet still delete its own ProgID.
                using (var k = Registry.CurrentUser.OpenSubKey(ext, true))
                    k.SetValue("", "Other.sdm");
                FileAssociation.Unregister();
                using (var k = Registry.CurrentUser.OpenSubKey(ext))
                    Assert.Equal("Other.sdm", k.GetValue(""));
                Assert.Null(Registry.CurrentUser.OpenSubKey(progId));
            }
            finally
            {
                // false means a key that is already gone raises no error.
                Registry.CurrentUser.DeleteSubKeyTree(ext, false);
                Registry.CurrentUser.DeleteSubKeyTree(progId, false);
            }
        }
    }
}
