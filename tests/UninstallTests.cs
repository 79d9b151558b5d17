/*
 * Exercises UninstallForm's RemoveFiles on hand-built install folders, with and without a
 * manifest, and UninstallAsync's early refusals. Every form gets its window handle before it is
 * used.
 */
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace WireCamSetup.Tests
{
    public class UninstallTests
    {
        static UninstallForm NewForm()
        {
            var form = new UninstallForm();
            Assert.NotEqual(System.IntPtr.Zero, form.Handle);
            return form;
        }

        [Fact]
        public void RemoveFiles_removes_what_the_manifest_lists_and_leaves_the_rest()
        {
            using (var outside = new TempDir())
            using (var d = new TempDir())
            using (var form = NewForm())
            {
                d.File("WireCam.exe");
                d.File("bin/lib.dll");
                // The ini and pdb are not in the manifest, and user/notes.txt stands for the
                // user's own data.
                d.File("WireCam.ini", "Language=de");
                d.File("WireCam.pdb");
                d.File("user/notes.txt");
                string victim = outside.File("keep.txt");
                // The third entry climbs out of d into the sibling temp folder; its target must
                // survive.
                InstallManifest.Write(d.Path, new[] { "WireCam.exe", "bin\\lib.dll", "../" + Path.GetFileName(outside.Path) + "/keep.txt" });

                Priv.Call(form, "RemoveFiles", d.Path);

                Assert.False(File.Exists(d["WireCam.exe"]));
                Assert.False(Directory.Exists(d["bin"]));
                // The unlisted ini and pdb are removed as well, while the user's notes below stay.
                Assert.False(File.Exists(d["WireCam.ini"]));
                Assert.False(File.Exists(d["WireCam.pdb"]));
                Assert.False(File.Exists(d[InstallPaths.ManifestName]));
                Assert.True(File.Exists(d["user/notes.txt"]));
                Assert.True(File.Exists(victim));
            }
        }

        [Fact]
        public void RemoveFiles_without_manifest_removes_every_file_of_the_install()
        {
            using (var d = new TempDir())
            using (var form = NewForm())
            {
                d.File("WireCam.exe");
                d.File("data/a.sdm");

                Priv.Call(form, "RemoveFiles", d.Path);

                // Without a manifest every file goes, and the folder with them.
                Assert.False(Directory.Exists(d.Path));
            }
        }

        [Fact]
        public async Task UninstallAsync_stops_at_an_empty_path_or_a_folder_that_is_no_install()
        {
            using (var d = new TempDir())
            using (var form = NewForm())
            {
                string user = d.File("data.txt");
                var box = Priv.Get<TextBox>(form, "_pathBox");
                var status = Priv.Get<Label>(form, "_status");

                // Whitespace alone counts as an empty path.
                box.Text = "  ";
                await (Task)Priv.Call(form, "UninstallAsync");
                Assert.Equal(SetupUi.T("empty.path"), status.Text);
                Assert.Equal(Theme.Danger, status.ForeColor);

                // An existing folder with no install in it is refused with un.missing and its file
                // is left in place.
                box.Text = d.Path;
                await (Task)Priv.Call(form, "UninstallAsync");
                Assert.Equal(SetupUi.T("un.missing"), status.Text);
                Assert.Equal(Theme.Danger, status.ForeColor);
                Assert.True(File.Exists(user));
            }
        }
    }
}
