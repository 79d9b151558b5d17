/*
 * Shows a modal dialog in the app's theme with a message and either one OK button or Yes and No
 * buttons, and reports which was chosen. The static Confirm and Notify helpers build the form,
 * show it over the owner and dispose it, and each button sets Accepted before closing.
 */
using System.Drawing;
using System.Windows.Forms;

namespace WireCamSetup
{
    /// <summary>Dark themed Yes/No and single OK (theme-matched MessageBox).</summary>
    sealed class DarkAsk : Form
    {
        /// <summary>
        /// Stays false unless Yes or OK is clicked, so closing the window from its title bar in
        /// Confirm counts as No.
        /// </summary>
        public bool Accepted { get; private set; }

        DarkAsk(string title, string message, bool okOnly)
        {
            Text = title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(440, 170);
            BackColor = Theme.Bg;
            ForeColor = Theme.Text;
            Font = Theme.UiFont;

            // The label is a fixed 400x80 without autosize, so a longer message is clipped rather
            // than growing the dialog.
            Label lbl = new Label
            {
                Text = message,
                AutoSize = false,
                Location = new Point(20, 18),
                Size = new Size(400, 80),
                ForeColor = Theme.Text
            };
            Controls.Add(lbl);

            if (okOnly)
            {
                Button ok = Theme.AccentButton(SetupUi.T("ok"), new Point(328, 118), new Size(88, 32));
                ok.Click += delegate { Accepted = true; DialogResult = DialogResult.OK; Close(); };
                Controls.Add(ok);
                // OK serves as both the Enter and the Escape button, so either key dismisses the
                // notice through the same click handler.
                AcceptButton = ok; CancelButton = ok;
            }
            else
            {
                Button yes = Theme.AccentButton(SetupUi.T("yes"), new Point(232, 118), new Size(88, 32));
                yes.Click += delegate { Accepted = true; DialogResult = DialogResult.Yes; Close(); };
                Button no = Theme.GhostButton(SetupUi.T("no"), new Point(328, 118), new Size(88, 32));
                no.Click += delegate { Accepted = false; DialogResult = DialogResult.No; Close(); };
                Controls.Add(yes); Controls.Add(no);
                // Enter chooses Yes and Escape chooses No.
                AcceptButton = yes; CancelButton = no;
            }
        }

        public static bool Confirm(IWin32Window owner, string title, string message)
        {
            using (DarkAsk f = new DarkAsk(title, message, false))
            {
                f.ShowDialog(owner);
                return f.Accepted;
            }
        }

        public static void Notify(IWin32Window owner, string title, string message)
        {
            using (DarkAsk f = new DarkAsk(title, message, true))
                f.ShowDialog(owner);
        }
    }
}
