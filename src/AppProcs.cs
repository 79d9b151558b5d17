/*
 * Finds and shuts down running WireCam processes by process name. CloseAll first asks each one to
 * close its main window and polls until the deadline. It then force-kills any that remain and
 * polls again for about three more seconds.
 */
using System;
using System.Diagnostics;

namespace WireCamSetup
{
    static class AppProcs
    {
        public static bool IsRunning()
        {
            return Process.GetProcessesByName("WireCam").Length > 0;
        }

        /// <summary>Close all WireCam processes (polite, then kill). Returns true when none remain.</summary>
        public static bool CloseAll(TimeSpan timeout)
        {
            // The deadline covers only the polite phase; the kill phase below waits its own fixed
            // time.
            DateTime deadline = DateTime.UtcNow + timeout;
            foreach (Process p in Process.GetProcessesByName("WireCam"))
            {
                try
                {
                    if (!p.HasExited) p.CloseMainWindow();
                }
                catch { }
            }

            while (DateTime.UtcNow < deadline)
            {
                if (Process.GetProcessesByName("WireCam").Length == 0) return true;
                System.Threading.Thread.Sleep(150);
            }

            foreach (Process p in Process.GetProcessesByName("WireCam"))
            {
                try { if (!p.HasExited) p.Kill(); }
                catch { }
            }

            // 20 polls of 150 ms give killed processes roughly 3 seconds to disappear before the
            // final check.
            for (int i = 0; i < 20; i++)
            {
                if (Process.GetProcessesByName("WireCam").Length == 0) return true;
                System.Threading.Thread.Sleep(150);
            }
            return Process.GetProcessesByName("WireCam").Length == 0;
        }
    }
}
