using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Text;
using System.Timers;
using BelriRix.Utility;

namespace BelriRix.Monitor
{
    /// <summary>
    /// Once a second, while UserState.DoTracking, records the active window's process name and
    /// title with the UTC time into the tracker database's table test.
    /// </summary>
    public static class WindowTracker
    {
        private static readonly Timer trackTimer = new Timer(1000);

        [DllImport("user32.dll")]
        static extern IntPtr GetForegroundWindow();

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        static extern int GetWindowText(IntPtr hWnd, StringBuilder text, int count);

        [DllImport("user32.dll")]
        static extern uint GetWindowThreadProcessId(IntPtr hWnd, out uint processId);

        static WindowTracker()
        {
            trackTimer.AutoReset = true;
            trackTimer.Elapsed += Elapsed;
        }

        public static void Start()
        {
            trackTimer.Start();
        }

        public static void Stop()
        {
            trackTimer.Stop();
        }

        private static void Elapsed(object sender, ElapsedEventArgs e)
        {
            if (!UserState.Instance.DoTracking)
                return;
            try
            {
                IntPtr window = GetForegroundWindow();
                if (window == IntPtr.Zero)
                    return;
                StringBuilder title = new StringBuilder(512);
                GetWindowText(window, title, title.Capacity);
                uint processId;
                GetWindowThreadProcessId(window, out processId);
                TrackerDatabaseWorker.LogWindow(ProcessName(processId), title.ToString());
            }
            catch (Exception ex)
            {
                Notifier.DebugError(ex, "WindowTracker");
            }
        }

        private static string ProcessName(uint processId)
        {
            try
            {
                return Process.GetProcessById((int)processId).ProcessName;
            }
            catch (Exception)
            {
                return "";
            }
        }
    }
}
