/*
 * Holds the dark colour palette, the fonts and two button factories that give the setup windows
 * one look. The colours and fonts are static readonly, so each is built once on first use and
 * shared by every form for the life of the process. AccentButton makes the filled primary action
 * and GhostButton the outlined secondary one; both use flat style with a hover colour set through
 * FlatAppearance.
 */
using System.Drawing;
using System.Windows.Forms;

namespace WireCamSetup
{
    internal static class Theme
    {
        public static readonly Color Bg = Color.FromArgb(27, 30, 36);
        public static readonly Color Panel = Color.FromArgb(36, 40, 48);
        public static readonly Color Input = Color.FromArgb(22, 24, 29);
        public static readonly Color Border = Color.FromArgb(58, 65, 80);
        public static readonly Color Accent = Color.FromArgb(46, 196, 182);
        public static readonly Color Text = Color.FromArgb(232, 234, 237);
        public static readonly Color Muted = Color.FromArgb(154, 163, 178);
        public static readonly Color Danger = Color.FromArgb(224, 90, 90);

        public static readonly Font UiFont = new Font("Segoe UI", 9.5f);
        public static readonly Font TitleFont = new Font("Segoe UI Semibold", 12f);
        public static readonly Font HeroFont = new Font("Segoe UI Semibold", 20f);
        public static readonly Font VersionFont = new Font("Segoe UI Semibold", 11f);

        /// <summary>
        /// Builds the primary action button: Accent fill, near-black text and no border, turning a
        /// lighter teal on hover. Unlike GhostButton it gets its own new Font instance on every
        /// call instead of a shared one.
        /// </summary>
        public static Button AccentButton(string text, Point loc, Size size)
        {
            return new Button
            {
                Text = text,
                Location = loc,
                Size = size,
                FlatStyle = FlatStyle.Flat,
                BackColor = Accent,
                ForeColor = Color.FromArgb(18, 22, 28),
                Font = new Font("Segoe UI Semibold", 9.5f),
                Cursor = Cursors.Hand,
                FlatAppearance = { BorderSize = 0, MouseOverBackColor = Color.FromArgb(61, 217, 202) }
            };
        }

        /// <summary>
        /// Builds the secondary button: Panel fill with a one-pixel Border outline and the shared
        /// UiFont, so it sits quietly beside an accent button.
        /// </summary>
        public static Button GhostButton(string text, Point loc, Size size)
        {
            return new Button
            {
                Text = text,
                Location = loc,
                Size = size,
                FlatStyle = FlatStyle.Flat,
                BackColor = Panel,
                ForeColor = Text,
                Font = UiFont,
                Cursor = Cursors.Hand,
                FlatAppearance = { BorderColor = Border, BorderSize = 1, MouseOverBackColor = Color.FromArgb(44, 49, 60) }
            };
        }
    }
}
