/*
 * Runs the install wizard. Three panels share one window, and one set of Back, Next and Install
 * buttons is shown or hidden by ShowPage according to the current page index. Every visible string
 * is re-read from SetupUi in ApplyUi, so picking a language in the list relabels the whole form at
 * once. InstallAsync checks the folder, the embedded package and any running WireCam on the UI
 * thread, then unpacks on a worker thread through InstallFiles, which reports progress back with
 * BeginInvoke and returns an error text or null. Shortcuts, the .sdm association and the launch
 * prompt follow on the UI thread, and the form closes after a successful install.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace WireCamSetup
{
    /// <summary>
    /// Installer wizard: welcome with the language list, licence, then the install folder; unpacks
    /// the embedded package, writes the uninstaller, manifest and language, then shortcuts and the
    /// .sdm association.
    /// </summary>
    internal sealed class SetupForm : Form
    {
        /// <summary>
        /// The three wizard pages in order: welcome, licence, install folder; ShowPage makes only
        /// the one at _page visible.
        /// </summary>
        private readonly Panel[] _pages;
        private readonly Label _sub;
        private readonly Label _ver;
        private readonly Label _langLabel;
        private readonly ComboBox _lang;
        private readonly Label _licTitle;
        private readonly CheckBox _accept;
        private readonly Label _locLabel;
        private readonly TextBox _pathBox;
        private readonly Button _browse;
        private readonly CheckBox _desktop;
        private readonly ProgressBar _progress;
        private readonly Label _status;
        private readonly Button _back;
        private readonly Button _next;
        private readonly Button _install;
        /// <summary>
        /// Index into _pages of the page shown; Back and Next move it by one, and ShowPage is the
        /// only place that sets it.
        /// </summary>
        private int _page;

        /// <summary>
        /// Builds every control with empty text, then fills all texts once through ApplyUi and
        /// shows the welcome page; every label must exist before ApplyUi runs, since it writes to
        /// all of them.
        /// </summary>
        public SetupForm()
        {
            // Language of the last install (or the system's) before any text is shown.
            SetupUi.Set(SetupUi.DetectPreferred());

            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            // The pages take the top 280 pixels of the 340-high client area, and the shared
            // buttons sit at y 292 below them.
            ClientSize = new Size(560, 340);
            BackColor = Theme.Bg;
            ForeColor = Theme.Text;
            Font = Theme.UiFont;

            // The panels are stacked at the same spot and start hidden; ShowPage decides which one
            // shows.
            _pages = new Panel[3];
            for (int i = 0; i < _pages.Length; i++)
            {
                _pages[i] = new Panel { Location = new Point(0, 0), Size = new Size(560, 280), Visible = false };
                Controls.Add(_pages[i]);
            }

            // Welcome page.
            _pages[0].Controls.Add(new Label { Text = "WireCam", Font = Theme.HeroFont, ForeColor = Theme.Accent, AutoSize = true, Location = new Point(20, 24) });
            _sub = new Label { ForeColor = Theme.Muted, AutoSize = false, Location = new Point(20, 72), Size = new Size(520, 22) };
            _pages[0].Controls.Add(_sub);
            _ver = new Label { Font = Theme.VersionFont, ForeColor = Theme.Text, AutoSize = true, Location = new Point(20, 98) };
            _pages[0].Controls.Add(_ver);
            _langLabel = new Label { ForeColor = Theme.Muted, AutoSize = true, Location = new Point(20, 150) };
            _pages[0].Controls.Add(_langLabel);
            _lang = new ComboBox
            {
                Location = new Point(20, 172),
                Size = new Size(280, 28),
                DropDownStyle = ComboBoxStyle.DropDownList,
                DrawMode = DrawMode.OwnerDrawFixed,
                ItemHeight = 22,
                FlatStyle = FlatStyle.Flat,
                BackColor = Theme.Input,
                ForeColor = Theme.Text
            };
            _lang.Items.AddRange(SetupUi.Languages);
            // SelectedIndex is set before the change handler is attached, so this first selection
            // does not call Set or ApplyUi; if Current is not in Languages, FindIndex gives -1 and
            // the box starts with nothing selected.
            _lang.SelectedIndex = Array.FindIndex(SetupUi.Languages, l => l.Code == SetupUi.Current);
            // The list is owner-drawn, so every row is painted by DrawLanguage.
            _lang.DrawItem += (_, e) => DrawLanguage(e);
            _lang.SelectedIndexChanged += (_, __) =>
            {
                SetupUi.Set(((SetupLang)_lang.SelectedItem).Code);
                ApplyUi();
            };
            _pages[0].Controls.Add(_lang);

            // Licence page.
            _licTitle = new Label { Font = Theme.TitleFont, ForeColor = Theme.Accent, AutoSize = true, Location = new Point(20, 18) };
            _pages[1].Controls.Add(_licTitle);
            _pages[1].Controls.Add(new TextBox
            {
                Location = new Point(20, 50),
                Size = new Size(520, 180),
                Multiline = true,
                ReadOnly = true,
                ScrollBars = ScrollBars.Vertical,
                BackColor = Theme.Input,
                ForeColor = Theme.Text,
                BorderStyle = BorderStyle.FixedSingle,
                Text = ReadLicense()
            });
            _accept = new CheckBox { ForeColor = Theme.Text, AutoSize = true, Location = new Point(20, 242) };
            // Rerunning ShowPage for the same page recomputes whether Next is enabled from the
            // check box.
            _accept.CheckedChanged += (_, __) => ShowPage(_page);
            _pages[1].Controls.Add(_accept);

            // Install page.
            _locLabel = new Label { ForeColor = Theme.Muted, AutoSize = true, Location = new Point(20, 24) };
            _pages[2].Controls.Add(_locLabel);
            _pathBox = new TextBox
            {
                Location = new Point(20, 46),
                Size = new Size(412, 28),
                BackColor = Theme.Input,
                ForeColor = Theme.Text,
                BorderStyle = BorderStyle.FixedSingle,
                Text = InstallPaths.ReadLast() ?? InstallPaths.DefaultInstallDir
            };
            _pages[2].Controls.Add(_pathBox);
            // Buttons and labels are created with empty text; ApplyUi fills them in.
            _browse = Theme.GhostButton("", new Point(440, 44), new Size(100, 28));
            _browse.Click += (_, __) => Browse();
            _pages[2].Controls.Add(_browse);
            _desktop = new CheckBox { ForeColor = Theme.Text, AutoSize = true, Checked = true, Location = new Point(20, 88) };
            _pages[2].Controls.Add(_desktop);
            _progress = new ProgressBar
            {
                Location = new Point(20, 130),
                Size = new Size(520, 12),
                Minimum = 0,
                Maximum = 100,
                Style = ProgressBarStyle.Continuous
            };
            _pages[2].Controls.Add(_progress);
            _status = new Label { Text = "", ForeColor = Theme.Muted, AutoSize = false, Location = new Point(20, 152), Size = new Size(520, 54) };
            _pages[2].Controls.Add(_status);

            _back = Theme.GhostButton("", new Point(336, 292), new Size(100, 34));
            _back.Click += (_, __) => ShowPage(_page - 1);
            Controls.Add(_back);
            _next = Theme.AccentButton("", new Point(444, 292), new Size(100, 34));
            _next.Click += (_, __) => ShowPage(_page + 1);
            Controls.Add(_next);
            // Install sits exactly where Next does; ShowPage shows only one of the two at a time.
            _install = Theme.AccentButton("", new Point(444, 292), new Size(100, 34));
            _install.Click += async (_, __) => await InstallAsync();
            Controls.Add(_install);

            ApplyUi();
            ShowPage(0);
        }

        /// <summary>
        /// Rewrites every translated text from SetupUi.T for the current language; it also resets
        /// the install-page status to the hint in the muted colour, so a language change clears any
        /// earlier error message.
        /// </summary>
        private void ApplyUi()
        {
            Text = SetupUi.T("win.title");
            _sub.Text = SetupUi.T("app.sub");
            // welcome.ver is a format string that receives SetupUi.AppVersion.
            _ver.Text = string.Format(SetupUi.T("welcome.ver"), SetupUi.AppVersion);
            _langLabel.Text = SetupUi.T("setup.lang");
            _licTitle.Text = SetupUi.T("lic.title");
            _accept.Text = SetupUi.T("lic.accept");
            _locLabel.Text = SetupUi.T("location");
            _browse.Text = SetupUi.T("browse");
            _desktop.Text = SetupUi.T("desktop");
            _status.Text = SetupUi.T("hint");
            _status.ForeColor = Theme.Muted;
            _back.Text = SetupUi.T("back");
            _next.Text = SetupUi.T("next");
            _install.Text = SetupUi.T("install");
            // The list's labels are drawn from ListLabel, so a redraw shows them in the new
            // language.
            _lang.Invalidate();
        }

        /// <summary>Next stays disabled on the licence page until the licence is accepted.</summary>
        private void ShowPage(int page)
        {
            // Page stays in 0..2 only because Back is hidden on page 0 and Next on the last page;
            // nothing here clamps it. Example: page 1 unaccepted shows Back and a disabled Next;
            // page 2 hides Next and shows Install.
            _page = page;
            for (int i = 0; i < _pages.Length; i++) _pages[i].Visible = i == page;
            _back.Visible = page > 0;
            _next.Visible = page < _pages.Length - 1;
            _next.Enabled = page != 1 || _accept.Checked;
            _install.Visible = page == _pages.Length - 1;
            // The Enter key presses whichever of Install or Next is visible.
            AcceptButton = _install.Visible ? _install : _next;
        }

        /// <summary>
        /// Paints one list row: a highlighted background when selected, a 20x14 flag if SetupUi has
        /// one for the code, then the label 30 pixels in. In a 22-high row the flag's top is 4
        /// pixels down, since (22 - 14) / 2 = 4.
        /// </summary>
        private void DrawLanguage(DrawItemEventArgs e)
        {
            bool selected = (e.State & DrawItemState.Selected) != 0;
            using (var bg = new SolidBrush(selected ? Theme.Border : Theme.Input))
                e.Graphics.FillRectangle(bg, e.Bounds);
            // The background is filled before this check, so a row with index -1 is left as a
            // plain empty field.
            if (e.Index < 0) return;
            SetupLang lang = (SetupLang)_lang.Items[e.Index];
            Image flag = SetupUi.Flag(lang.Code);
            if (flag != null)
                e.Graphics.DrawImage(flag, e.Bounds.Left + 4, e.Bounds.Top + (e.Bounds.Height - 14) / 2, 20, 14);
            TextRenderer.DrawText(e.Graphics, SetupUi.ListLabel(lang), Font,
                new Rectangle(e.Bounds.Left + 30, e.Bounds.Top, e.Bounds.Width - 30, e.Bounds.Height),
                Theme.Text, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
        }

        /// <summary>
        /// Returns the embedded License.txt, or an empty string when the resource is absent so the
        /// licence page still builds.
        /// </summary>
        private static string ReadLicense()
        {
            using (Stream s = Assembly.GetExecutingAssembly().GetManifestResourceStream("License.txt"))
            {
                if (s == null) return "";
                using (var r = new StreamReader(s)) return r.ReadToEnd();
            }
        }

        private void Browse()
        {
            using (var dlg = new FolderBrowserDialog())
            {
                dlg.Description = SetupUi.T("browse.dlg");
                // The dialog starts at the typed folder only when it exists; Cancel leaves the box
                // unchanged.
                if (Directory.Exists(_pathBox.Text)) dlg.SelectedPath = _pathBox.Text;
                if (dlg.ShowDialog(this) == DialogResult.OK) _pathBox.Text = dlg.SelectedPath;
            }
        }

        /// <summary>
        /// Locks the inputs that could change an install while it runs; Next is left alone because
        /// it is hidden on the install page.
        /// </summary>
        private void SetBusy(bool busy)
        {
            _install.Enabled = !busy;
            _back.Enabled = !busy;
            _browse.Enabled = !busy;
            _pathBox.Enabled = !busy;
            _desktop.Enabled = !busy;
            UseWaitCursor = busy;
        }

        private void SetStatus(string text, bool error = false)
        {
            _status.Text = text;
            _status.ForeColor = error ? Theme.Danger : Theme.Muted;
        }

        /// <summary>
        /// Each check writes a status and returns before anything is changed: empty path, a path
        /// GetFullPath rejects, a missing embedded payload.zip, then a running WireCam the user
        /// declines to close or that does not exit within six seconds.
        /// </summary>
        private async Task InstallAsync()
        {
            string dest = (_pathBox.Text ?? "").Trim();
            if (string.IsNullOrWhiteSpace(dest)) { SetStatus(SetupUi.T("empty.path"), true); return; }

            // GetFullPath makes a relative entry absolute against the current directory, which
            // InstallFiles needs for its prefix check; malformed paths throw and become the
            // bad.path message.
            try { dest = Path.GetFullPath(dest); }
            catch (Exception ex) { SetStatus(string.Format(SetupUi.T("bad.path"), ex.Message), true); return; }

            // GetManifestResourceInfo only looks the resource up, so a missing package is reported
            // before any folder is touched.
            if (Assembly.GetExecutingAssembly().GetManifestResourceInfo("payload.zip") == null)
            {
                SetStatus(SetupUi.T("payload.missing"), true);
                return;
            }

            if (AppProcs.IsRunning())
            {
                if (!DarkAsk.Confirm(this, SetupUi.T("running.title"), SetupUi.T("running.msg")))
                { SetStatus(SetupUi.T("aborted"), true); return; }
                SetStatus(SetupUi.T("closing"));
                // The controls are locked before the wait so a second install cannot start while
                // instances close.
                SetBusy(true);
                // A running WireCam would keep its files locked, so the install stops if any
                // instance stays open.
                bool closed = await Task.Run(() => AppProcs.CloseAll(TimeSpan.FromSeconds(6)));
                if (!closed) { SetBusy(false); SetStatus(SetupUi.T("close.fail"), true); return; }
            }

            // Called again so the path where no WireCam was running gets locked too.
            SetBusy(true);
            SetStatus(SetupUi.T("installing"));
            _progress.Value = 0;

            try
            {
                // The archive and its resource stream are disposed on the worker before control
                // returns here; bad is InstallFiles' error text, or null on success.
                string bad = await Task.Run(() =>
                {
                    using (var zip = new ZipArchive(Assembly.GetExecutingAssembly().GetManifestResourceStream("payload.zip")))
                        return InstallFiles(zip, dest);
                });
                // Returning inside try still runs finally, so the controls unlock after a refused
                // package.
                if (bad != null) { SetStatus(bad, true); return; }

                string appExe = Path.Combine(dest, InstallPaths.AppExe);
                Shortcuts.CreateStartMenu(dest);
                if (_desktop.Checked) Shortcuts.Create(InstallPaths.DesktopShortcut, appExe, dest, "WireCam");
                FileAssociation.Register(appExe);
                // The only place the bar reaches 100, after shortcuts and association have been
                // written.
                _progress.Value = 100;
                SetStatus(SetupUi.T("done.status"));
                if (DarkAsk.Confirm(this, SetupUi.T("done.title"), SetupUi.T("done.msg")))
                    Process.Start(new ProcessStartInfo(appExe) { WorkingDirectory = dest });
                // The wizard closes whether or not the user chose to launch WireCam.
                Close();
            }
            catch (UnauthorizedAccessException)
            {
                // await rethrows the worker's own exception rather than an AggregateException, so
                // a denied write during the unpack also lands here.
                SetStatus(SetupUi.T("noperm"), true);
            }
            catch (Exception ex)
            {
                SetStatus(string.Format(SetupUi.T("fail"), ex.Message), true);
            }
            finally
            {
                // Runs after every outcome of the try, including the early return for a refused
                // package.
                SetBusy(false);
            }
        }

        /// <summary>
        /// Runs on a worker thread; UI updates go through BeginInvoke. Every entry is checked
        /// before anything is written: one that lands outside the folder gives the error text,
        /// otherwise null once the files, the uninstaller, the ini's language and the manifest
        /// are in place.
        /// </summary>
        private string InstallFiles(ZipArchive zip, string dest)
        {
            // destRoot always ends in one separator, so a sibling such as C:\App2 fails the prefix
            // test for C:\App. Example: dest C:\App gives C:\App\, and entry ../evil.txt resolves
            // to C:\evil.txt and is refused.
            string destRoot = dest.TrimEnd('\\', '/') + Path.DirectorySeparatorChar;
            var files = new List<ZipArchiveEntry>();
            foreach (ZipArchiveEntry entry in zip.Entries)
            {
                // GetFullPath collapses ".." segments so the check sees where the file would
                // really land; a rooted entry name replaces dest in Path.Combine and fails the
                // check as well.
                string full = Path.GetFullPath(Path.Combine(dest, entry.FullName));
                if (!full.StartsWith(destRoot, StringComparison.OrdinalIgnoreCase))
                    return string.Format(SetupUi.T("payload.badpath"), entry.FullName);
                // Folder entries end in a slash and have no name; their folders come with the
                // files.
                if (entry.Name.Length > 0) files.Add(entry);
            }

            // Holds the zip-relative names that end up in the manifest.
            var installed = new List<string>();
            int done = 0;
            foreach (ZipArchiveEntry entry in files)
            {
                // Extraction uses the plain combination; the pass above has already refused every
                // entry that would escape dest.
                string full = Path.Combine(dest, entry.FullName);
                Directory.CreateDirectory(Path.GetDirectoryName(full));
                // Overwrite is on, so installing over an existing install replaces its files.
                entry.ExtractToFile(full, true);
                installed.Add(entry.FullName);

                done++;
                // Capped at 99 so 100 appears only after shortcuts and association are done.
                int pct = Math.Min(99, done * 100 / files.Count), n = done;
                // BeginInvoke queues the update without waiting, so the worker never blocks on the
                // UI thread, which is itself awaiting this work.
                BeginInvoke(new Action(() =>
                {
                    _progress.Value = pct;
                    _status.Text = string.Format(SetupUi.T("installing.n"), n, files.Count);
                    _status.ForeColor = Theme.Muted;
                }));
            }

            // Created here too so a package with no files still has a folder for the uninstaller.
            Directory.CreateDirectory(dest);
            // The running setup exe is copied under the uninstaller's name; Program.Main opens
            // UninstallForm when started under that file name.
            File.Copy(Application.ExecutablePath, Path.Combine(dest, InstallPaths.UninstallExe), true);
            installed.Add(InstallPaths.UninstallExe);

            // Only the Language line changes; the user's other settings stay.
            string ini = Path.Combine(dest, "WireCam.ini");
            // With no ini, a new one is written holding only the Language line.
            var lines = File.Exists(ini) ? new List<string>(File.ReadAllLines(ini)) : new List<string>();
            // Leading spaces and the key's case are ignored when searching, and only the first
            // match is replaced, written without its old indentation. Example: [View],
            // Language=xx, Zoom=2 keeps the first and last lines as they are.
            int at = lines.FindIndex(l => l.Trim().StartsWith("Language=", StringComparison.OrdinalIgnoreCase));
            if (at >= 0) lines[at] = "Language=" + SetupUi.Current;
            else lines.Add("Language=" + SetupUi.Current);
            File.WriteAllLines(ini, lines);

            // The manifest lists every extracted file plus the uninstaller; WireCam.ini is not
            // added to it.
            InstallManifest.Write(dest, installed);
            // Saved last so the folder is remembered only after everything above succeeded; the
            // next setup offers it as the default.
            InstallPaths.SaveLast(dest);
            return null;
        }
    }
}
