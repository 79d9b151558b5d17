/*
 * Shows a window that removes an installed copy of the app from a chosen folder. The constructor
 * guesses the install folder from the running executable's location, picks the UI language from
 * WireCam.ini there or else from the OS, and builds the controls, whose text ApplyUi fills in.
 * Clicking the button runs UninstallAsync, which checks the path, asks for confirmation, closes
 * running app processes and then deletes the files on a worker thread. It then unregisters the
 * file association, removes shortcuts, forgets the remembered path and, when the uninstaller lives
 * inside the removed folder, schedules its own deletion through cmd.exe.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Threading.Tasks;

namespace WireCamSetup
{
    internal sealed class UninstallForm : Form
    {
        private readonly TextBox _pathBox;
        private readonly Button _uninstall;
        private readonly Button _browse;
        private readonly Label _title;
        private readonly Label _sub;
        private readonly Label _locLabel;
        private readonly Label _status;
        private readonly ProgressBar _progress;

        public UninstallForm()
        {
            string suggested = InstallPaths.GuessUninstallDir(Application.ExecutablePath);
            // A language found in the guessed folder's ini wins; when ReadIniLanguage returns
            // null, the OS language is used.
            SetupUi.Set(SetupUi.ReadIniLanguage(Path.Combine(suggested, "WireCam.ini")) ?? SetupUi.DetectOs());

            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(520, 248);
            BackColor = Theme.Bg;
            ForeColor = Theme.Text;
            Font = Theme.UiFont;

            _title = new Label { Font = Theme.TitleFont, ForeColor = Theme.Accent, AutoSize = true, Location = new Point(20, 18) };
            Controls.Add(_title);
            _sub = new Label { ForeColor = Theme.Muted, AutoSize = false, Location = new Point(20, 46), Size = new Size(480, 32) };
            Controls.Add(_sub);
            _locLabel = new Label { ForeColor = Theme.Muted, AutoSize = true, Location = new Point(20, 84) };
            Controls.Add(_locLabel);
            _pathBox = new TextBox
            {
                Location = new Point(20, 106),
                Size = new Size(372, 28),
                BackColor = Theme.Input,
                ForeColor = Theme.Text,
                BorderStyle = BorderStyle.FixedSingle,
                Text = suggested
            };
            Controls.Add(_pathBox);
            // Buttons start with empty text because ApplyUi labels them, which lets a later
            // language switch relabel everything in one call.
            _browse = Theme.GhostButton("", new Point(400, 104), new Size(100, 28));
            _browse.Click += (_, __) => Browse();
            Controls.Add(_browse);

            _progress = new ProgressBar
            {
                Location = new Point(20, 154),
                Size = new Size(480, 12),
                Minimum = 0,
                Maximum = 100,
                Style = ProgressBarStyle.Continuous
            };
            Controls.Add(_progress);

            _status = new Label { Text = "", ForeColor = Theme.Muted, AutoSize = false, Location = new Point(20, 174), Size = new Size(360, 54) };
            Controls.Add(_status);
            _uninstall = Theme.AccentButton("", new Point(392, 194), new Size(108, 34));
            _uninstall.Click += async (_, __) => await UninstallAsync();
            Controls.Add(_uninstall);

            // Enter starts the uninstall.
            AcceptButton = _uninstall;
            ApplyUi();
        }

        private void ApplyUi()
        {
            Text = SetupUi.T("un.win.title");
            _title.Text = SetupUi.T("un.win.title");
            _sub.Text = SetupUi.T("un.sub");
            _locLabel.Text = SetupUi.T("location");
            _browse.Text = SetupUi.T("browse");
            _status.Text = SetupUi.T("un.hint");
            _status.ForeColor = Theme.Muted;
            _uninstall.Text = SetupUi.T("un.button");
        }

        private void Browse()
        {
            using (var dlg = new FolderBrowserDialog())
            {
                dlg.Description = SetupUi.T("browse.dlg");
                // A path in the box that does not exist falls back to the default install folder
                // as the dialog's start point.
                dlg.SelectedPath = Directory.Exists(_pathBox.Text) ? _pathBox.Text : InstallPaths.DefaultInstallDir;
                dlg.ShowNewFolderButton = false;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    _pathBox.Text = dlg.SelectedPath;
                    string iniLang = SetupUi.ReadIniLanguage(Path.Combine(dlg.SelectedPath, "WireCam.ini"));
                    // Choosing a folder that has its own ini switches the UI language; a folder
                    // without one keeps the current language.
                    if (iniLang != null)
                    {
                        SetupUi.Set(iniLang);
                        ApplyUi();
                    }
                }
            }
        }

        /// <summary>
        /// Disabling the inputs while work runs stops a second click from starting another
        /// uninstall alongside the first.
        /// </summary>
        private void SetBusy(bool busy)
        {
            _uninstall.Enabled = !busy;
            _browse.Enabled = !busy;
            _pathBox.Enabled = !busy;
            UseWaitCursor = busy;
        }

        private void SetStatus(string text, bool error = false)
        {
            _status.Text = text;
            _status.ForeColor = error ? Theme.Danger : Theme.Muted;
        }

        private async Task UninstallAsync()
        {
            string dest = (_pathBox.Text ?? "").Trim();
            // An empty or blank path is rejected before any file system call.
            if (string.IsNullOrWhiteSpace(dest)) { SetStatus(SetupUi.T("empty.path"), true); return; }

            // GetFullPath turns a relative path into an absolute one and throws on an invalid
            // path, whose message is shown to the user.
            try { dest = Path.GetFullPath(dest); }
            catch (Exception ex) { SetStatus(string.Format(SetupUi.T("bad.path"), ex.Message), true); return; }

            // Both checks must pass, so a folder that does not look like an installation is never
            // emptied.
            if (!Directory.Exists(dest) || !InstallManifest.LooksLikeInstall(dest))
            {
                SetStatus(SetupUi.T("un.missing"), true);
                return;
            }

            // The language is read again from the folder actually chosen, so the confirmation that
            // follows uses its language.
            string iniLang = SetupUi.ReadIniLanguage(Path.Combine(dest, "WireCam.ini"));
            if (iniLang != null)
            {
                SetupUi.Set(iniLang);
                ApplyUi();
            }

            if (!DarkAsk.Confirm(this, SetupUi.T("un.confirm.title"), string.Format(SetupUi.T("un.confirm.msg"), dest)))
            {
                SetStatus(SetupUi.T("un.aborted"), true); return;
            }

            if (AppProcs.IsRunning())
            {
                if (!DarkAsk.Confirm(this, SetupUi.T("running.title"), SetupUi.T("un.running.msg")))
                { SetStatus(SetupUi.T("un.aborted"), true); return; }
                SetStatus(SetupUi.T("closing"));
                SetBusy(true);
                // Closing runs on the thread pool with a six second limit so the window stays
                // responsive; if any process stays open, the controls are re-enabled and nothing
                // is deleted.
                bool closed = await Task.Run(() => AppProcs.CloseAll(TimeSpan.FromSeconds(6)));
                if (!closed) { SetBusy(false); SetStatus(SetupUi.T("close.fail"), true); return; }
            }

            SetBusy(true);
            SetStatus(SetupUi.T("un.working"));
            _progress.Value = 0;

            try
            {
                // Only the file deletion runs off the UI thread; the steps after the await run
                // back on the UI thread.
                await Task.Run(() => RemoveFiles(dest));
                FileAssociation.Unregister();
                Shortcuts.RemoveStartMenu();
                Shortcuts.TryDelete(InstallPaths.DesktopShortcut);
                InstallPaths.ClearLastIfMatches(dest);
                _progress.Value = 100;
                SetStatus(SetupUi.T("un.done.status"));
                DarkAsk.Notify(this, SetupUi.T("un.done.title"), SetupUi.T("un.done.msg"));
                // Scheduled just before Close so the cmd.exe delay can outlast this process.
                ScheduleSelfDeleteIfNeeded(dest);
                Close();
            }
            catch (UnauthorizedAccessException)
            {
                SetStatus(SetupUi.T("un.noperm"), true);
            }
            catch (Exception ex)
            {
                SetStatus(string.Format(SetupUi.T("un.fail"), ex.Message), true);
            }
            finally
            {
                // Re-enables the controls whenever the uninstall ends without closing the window.
                SetBusy(false);
            }
        }

        /// <summary>
        /// Deletes every file the manifest lists, or every file under dest when the manifest is
        /// empty, then the known extra files, then any folders left empty. For the fallback, each
        /// relative path strips dest and leading separators: dest C:\App and C:\App\bin\x.dll give
        /// bin\x.dll.
        /// </summary>
        private void RemoveFiles(string dest)
        {
            var files = InstallManifest.Read(dest);
            if (files.Count == 0)
            {
                foreach (string path in Directory.GetFiles(dest, "*", SearchOption.AllDirectories))
                {
                    string rel = path.Substring(dest.Length).TrimStart('\\', '/');
                    files.Add(rel);
                }
            }

            string self = Path.GetFullPath(Application.ExecutablePath);
            string destRoot = dest.TrimEnd('\\', '/') + Path.DirectorySeparatorChar;
            // The floor of 1 keeps the percentage division from dividing by zero when there are no
            // files.
            int total = Math.Max(files.Count, 1);
            int done = 0;

            foreach (string rel in files)
            {
                string full = Path.GetFullPath(Path.Combine(dest, rel));
                // Each entry is resolved and skipped when it lands outside dest; an entry such as
                // ..\other.txt resolves above the root and is neither counted nor deleted.
                if (!full.StartsWith(destRoot, StringComparison.OrdinalIgnoreCase) &&
                    !string.Equals(full, dest.TrimEnd('\\', '/'), StringComparison.OrdinalIgnoreCase))
                    continue;

                done++;
                // The percentage stops at 99 until the caller sets 100 at the end; with 4 files,
                // the third gives 75. pct and n are copied because done keeps changing after the
                // callback is queued.
                int pct = Math.Min(99, done * 100 / total), n = done;
                // BeginInvoke posts the update to the UI thread without waiting, since controls
                // may only be touched there.
                BeginInvoke(new Action(() =>
                {
                    _progress.Value = pct;
                    _status.Text = string.Format(SetupUi.T("un.working.n"), n, total);
                    _status.ForeColor = Theme.Muted;
                }));

                // The running uninstaller cannot delete its own executable, so it is left for
                // ScheduleSelfDeleteIfNeeded.
                if (string.Equals(full, self, StringComparison.OrdinalIgnoreCase)) continue;
                try { if (File.Exists(full)) File.Delete(full); }
                catch
                {
                    // A failed delete is retried once after clearing attributes, which covers
                    // read-only files; a second failure stops the uninstall with its error.
                    File.SetAttributes(full, FileAttributes.Normal);
                    File.Delete(full);
                }
            }

            // These files are deleted even when the manifest does not list them; an error here is
            // not caught and ends the uninstall with that error.
            foreach (string extra in new[] { "WireCam.ini", "WireCam.pdb", InstallPaths.ManifestName })
            {
                string p = Path.Combine(dest, extra);
                if (string.Equals(Path.GetFullPath(p), self, StringComparison.OrdinalIgnoreCase)) continue;
                if (File.Exists(p)) File.Delete(p);
            }

            TryRemoveEmptyDirs(dest);
        }

        /// <summary>
        /// Removes folders that are now empty and then dest itself if empty; each failure is
        /// ignored, so a folder still in use simply stays.
        /// </summary>
        private static void TryRemoveEmptyDirs(string dest)
        {
            try
            {
                // Deepest folders first, so a parent that held only empty folders goes too.
                foreach (string dir in Directory.GetDirectories(dest, "*", SearchOption.AllDirectories).OrderByDescending(d => d.Length))
                {
                    try
                    {
                        if (Directory.GetFileSystemEntries(dir).Length == 0)
                            Directory.Delete(dir);
                    }
                    catch { }
                }
                if (Directory.Exists(dest) && Directory.GetFileSystemEntries(dest).Length == 0)
                    Directory.Delete(dest);
            }
            catch { }
        }

        private static void ScheduleSelfDeleteIfNeeded(string dest)
        {
            try
            {
                string self = Path.GetFullPath(Application.ExecutablePath);
                string destRoot = dest.TrimEnd('\\', '/') + Path.DirectorySeparatorChar;
                if (!self.StartsWith(destRoot, StringComparison.OrdinalIgnoreCase)) return;
                if (self.IndexOfAny(new[] { '"', '%' }) >= 0 || dest.IndexOfAny(new[] { '"', '%' }) >= 0) return;
                string cmd = "/C ping 127.0.0.1 -n 2 > nul & del /f /q \"" + self + "\" & rd \"" + dest + "\"";
                Process.Start(new ProcessStartInfo
                {
                    FileName = "cmd.exe",
                    Arguments = cmd,
                    CreateNoWindow = true,
                    UseShellExecute = false,
                    WindowStyle = ProcessWindowStyle.Hidden
                });
            }
            catch { }
        }
    }
}
