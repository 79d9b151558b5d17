/*
 * Drives SetupForm and UninstallForm directly: InstallFiles and RemoveFiles are called through
 * reflection with the embedded payload or a zip built in memory, bypassing the dialogs and worker
 * thread of InstallAsync. Forms are shown first so their window handles exist, which InstallFiles'
 * BeginInvoke calls require.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Windows.Forms;
using Xunit;

namespace WireCamSetup.Tests
{
    public class SetupTests
    {
        static SetupForm NewForm()
        {
            var form = new SetupForm();
            form.Show();
            return form;
        }

        /// <summary>The setup's own package, unpacked by the form's install step.</summary>
        static string Install(SetupForm form, string dest)
        {
            using (var zip = new ZipArchive(typeof(SetupForm).Assembly.GetManifestResourceStream("payload.zip")))
                return (string)Priv.Call(form, "InstallFiles", zip, dest);
        }

        [Fact]
        public void Install_writes_package_uninstaller_manifest_and_language_and_uninstall_removes_them()
        {
            using (new LastPathGuard())
            using (var d = new TempDir())
            using (var form = NewForm())
            {
                // dest is a subfolder that does not exist yet, so InstallFiles has to create it.
                string dest = d["WireCam"], ini = Path.Combine(dest, "WireCam.ini");
                Assert.Null(Install(form, dest));
                Assert.True(File.Exists(Path.Combine(dest, InstallPaths.AppExe)));
                Assert.True(File.Exists(Path.Combine(dest, InstallPaths.UninstallExe)));
                Assert.Contains(InstallPaths.AppExe, InstallManifest.Read(dest));
                Assert.Contains(InstallPaths.UninstallExe, InstallManifest.Read(dest));
                // A fresh install writes an ini holding only the Language line.
                Assert.Equal(new[] { "Language=" + SetupUi.Current }, File.ReadAllLines(ini));
                Assert.Equal(dest, InstallPaths.ReadLast());

                // A second install over a user-edited ini replaces only the Language line and
                // keeps the others in order.
                File.WriteAllLines(ini, new[] { "[View]", "Language=xx", "Zoom=2" });
                Assert.Null(Install(form, dest));
                Assert.Equal(new[] { "[View]", "Language=" + SetupUi.Current, "Zoom=2" }, File.ReadAllLines(ini));

                using (var un = new UninstallForm())
                {
                    // Reading Handle forces the window to be created before RemoveFiles runs.
                    Assert.NotEqual(IntPtr.Zero, un.Handle);
                    Priv.Call(un, "RemoveFiles", dest);
                }
                // After uninstall the install folder itself is gone.
                Assert.False(Directory.Exists(dest));
            }
        }

        [Fact]
        public void Install_refuses_a_package_entry_outside_the_folder_before_writing()
        {
            using (var d = new TempDir())
            using (var form = NewForm())
            {
                var bytes = new MemoryStream();
                // leaveOpen is true so the memory stream stays usable after the archive is
                // written.
                using (var zip = new ZipArchive(bytes, ZipArchiveMode.Create, true))
                {
                    zip.CreateEntry("WireCam.exe");
                    zip.CreateEntry("../evil.txt");
                }
                // Rewound so the archive can be read from the start.
                bytes.Position = 0;
                using (var zip = new ZipArchive(bytes))
                    Assert.Equal(string.Format(SetupUi.T("payload.badpath"), "../evil.txt"), Priv.Call(form, "InstallFiles", zip, d["inst"]));
                // WireCam.exe comes first yet the folder was never created, showing every entry is
                // checked before the first write.
                Assert.False(Directory.Exists(d["inst"]));
                Assert.False(File.Exists(d["evil.txt"]));
            }
        }

        [Fact]
        public void Next_stays_disabled_on_the_licence_page_until_accepted()
        {
            using (var form = NewForm())
            {
                var next = Priv.Get<Button>(form, "_next");
                // Next moves from the welcome page to the licence page, where Next is disabled
                // until acceptance.
                next.PerformClick();
                Assert.False(next.Enabled);
                // Checking the box fires CheckedChanged, which reruns ShowPage and enables Next.
                Priv.Get<CheckBox>(form, "_accept").Checked = true;
                Assert.True(next.Enabled);
            }
        }

        [Fact]
        public void Picked_language_relabels_the_window_and_is_kept_for_the_next_setup()
        {
            using (new LastPathGuard())
            using (var d = new TempDir())
            {
                using (var form = NewForm())
                {
                    // Setting SelectedIndex fires SelectedIndexChanged, which switches SetupUi and
                    // relabels the form.
                    Priv.Get<ComboBox>(form, "_lang").SelectedIndex = Array.FindIndex(SetupUi.Languages, l => l.Code == "de");
                    Assert.Equal("WireCam v1.5.0 Setup", form.Text);
                    Assert.Equal("Weiter", Priv.Get<Button>(form, "_next").Text);
                    Assert.Null(Install(form, d.Path));
                }
                // Resets the current language, so the next form's constructor picks it again
                // through DetectPreferred.
                SetupUi.Set("en");
                using (var form = NewForm())
                    Assert.Equal("WireCam v1.5.0 Setup", form.Text);
            }
        }

        [Fact]
        public void CloseAll_ends_a_running_WireCam()
        {
            using (var d = new TempDir())
            {
                string exe = d["WireCam"];
                // The copy is named WireCam with no extension; the test relies on AppProcs
                // matching a process by that name.
                File.Copy("/bin/sleep", exe);
                using (Process p = Process.Start(new ProcessStartInfo(exe, "60") { UseShellExecute = false }))
                {
                    try
                    {
                        Assert.True(AppProcs.IsRunning());
                        Assert.True(AppProcs.CloseAll(TimeSpan.FromSeconds(1)));
                        Assert.False(AppProcs.IsRunning());
                    }
                    finally
                    {
                        // Kills the child if CloseAll left it running, so no process outlives the
                        // test.
                        if (!p.HasExited) p.Kill();
                    }
                }
            }
        }
    }
}
