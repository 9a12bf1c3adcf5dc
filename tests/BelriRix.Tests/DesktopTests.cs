using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BelriRix.Forms;
using BelriRix.Monitor;
using BelriRix.Properties;
using BelriRix.Utility;
using BelriRix.Utility.Uploader;
using Xunit;

namespace BelriRix.Tests
{
    /// <summary>
    /// Tracking and idle detection through the user32 stand-in, under Xvfb.
    /// </summary>
    public class DesktopTests : UITest
    {
        private static void Input()
        {
            Process.Start(new ProcessStartInfo("xdotool", "mousemove 200 150") { UseShellExecute = false }).WaitForExit();
        }

        private static int Records(string title)
        {
            return int.Parse(TrackerDatabaseWorker.Open().ExecuteScalar("SELECT COUNT(*) FROM test WHERE window_title = @t", new System.Data.SQLite.SQLiteParameter("@t", title)));
        }

        [Fact]
        public void TrackerRecordsTheFocusedWindowWhileTracking()
        {
            Form window = new Form() { Text = "Tracked " + Guid.NewGuid(), StartPosition = FormStartPosition.Manual, Bounds = new Rectangle(0, 0, 400, 300) };
            window.Show();
            Input();
            UserState.Instance.SetTracking(true, false);
            WindowTracker.Start();
            try
            {
                Assert.True(Pump(() => Records(window.Text) > 0));

                UserState.Instance.SetTracking(false, true);
                Thread.Sleep(1500);
                int paused = Records(window.Text);
                Pump(() => false, 2500);
                Assert.Equal(paused, Records(window.Text));

                UserState.Instance.SetTracking(true, true);
                Assert.True(Pump(() => Records(window.Text) > paused));
            }
            finally
            {
                WindowTracker.Stop();
            }
        }

        [Fact]
        public void AMinuteWithoutInputIsIdleAndReturningRecordsTheAwayTime()
        {
            Settings.Default.bCountTimeAsAway = true;
            Settings.Default.iAwayTime = 1;
            Settings.Default.bRemindLogAwayTime = false;
            FormSettings form = FormSettings.Instance;
            form.Show();
            UserState.Instance.SetTracking(true, false);
            Input();
            IdleTracking.Start();
            try
            {
                Assert.True(Pump(() => IdleTracking.IsIdle && UploadDaemon.IsPaused, 80000));
                Assert.False(UserState.Instance.DoTracking);
                Assert.True(Get<Label>(form, "lbIdle").Visible);

                Process.Start(new ProcessStartInfo("xdotool", "mousemove_relative 5 5") { UseShellExecute = false }).WaitForExit();
                Assert.True(Pump(() => !IdleTracking.IsIdle && !UploadDaemon.IsPaused));

                Assert.True(UserState.Instance.DoTracking);
                Assert.True(Get<Label>(form, "lbActive").Visible);
                DataRow idle = TrackerDatabaseWorker.Open().GetDataTable("SELECT * FROM activities").Rows.Cast<DataRow>().Single();
                Assert.Equal(new object[] { "Idle", "Idle", "1", "PENDING" }, new[] { "name", "app_name", "is_manual", "status" }.Select(c => idle[c]));
                TimeSpan away = DateTime.ParseExact((string)idle["end"], DataConverter.date_format_utc, CultureInfo.InvariantCulture)
                              - DateTime.ParseExact((string)idle["start"], DataConverter.date_format_utc, CultureInfo.InvariantCulture);
                Assert.InRange(away.TotalSeconds, 60, 70);
            }
            finally
            {
                Settings.Default.bCountTimeAsAway = false;
                form.Hide();
            }
        }
    }
}
