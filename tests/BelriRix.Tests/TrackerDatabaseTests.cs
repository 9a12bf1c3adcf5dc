using System;
using System.Data;
using System.Data.SQLite;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BelriRix.Database;
using BelriRix.Forms;
using BelriRix.Utility;
using BelriRix.Utility.Uploader;
using Xunit;

namespace BelriRix.Tests
{
    public class TrackerDatabaseTests : UITest
    {
        /// <summary>
        /// Fixed end time so labels and stored dates are predictable, e.g. 311 s before 15:42:11 is
        /// 15:37:00.
        /// </summary>
        private static readonly DateTime end = new DateTime(2026, 3, 4, 15, 42, 11);

        private static DataRow[] Activities()
        {
            return TrackerDatabaseWorker.Open().GetDataTable("SELECT * FROM activities ORDER BY start").Rows.Cast<DataRow>().ToArray();
        }

        private IdleTimeForm ShowIdleTimeForm()
        {
            IdleTimeForm form = new IdleTimeForm(311, end);
            form.Show();
            return form;
        }

        [Fact]
        public void IdleTimeFormRecordsTheChosenActivity()
        {
            IdleTimeForm form = ShowIdleTimeForm();
            Assert.Equal("15:37", Get<Label>(form, "lbIdleSinceTime").Text);
            // 311 seconds is 5 minutes 11 seconds.
            Assert.Equal("5m 11s", Get<Label>(form, "lbDurationT").Text);

            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // Thai culture defaults to the Buddhist calendar, so the row must store the same dates
            // as under the restored culture. Restoring it in finally keeps other tests unaffected.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("th-TH");
            try
            {
                Click(form, "bMeeting");
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }

            DataRow row = Activities().Single();
            Assert.Equal("Meeting", row["name"]);
            Assert.Equal(DataConverter.DateToString(end.AddSeconds(-311)), row["start"]);
            Assert.Equal(DataConverter.DateToString(end), row["end"]);
            Assert.Equal("Idle", row["app_name"]);
            Assert.Equal("1", row["is_manual"]);
            Assert.Equal("PENDING", row["status"]);
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void IdleTimeFormTakesATypedDescriptionOnEnterAndIdleForThePlaceholder()
        {
            IdleTimeForm form = ShowIdleTimeForm();
            TextBox description = Get<TextBox>(form, "tbDescription");
            description.Text = "Code review";
            // The handler is called directly with Return, as a key press in the box would.
            Call(form, "tbDescription_KeyDown", description, new KeyEventArgs(Keys.Return));

            // An empty description falls back to "Idle".
            Click(ShowIdleTimeForm(), "bRecord");

            form = ShowIdleTimeForm();
            description = Get<TextBox>(form, "tbDescription");
            // Focusing the box first, then pressing Return with no typed text, still records
            // "Idle".
            Call(form, "tbDescription_Enter", description, EventArgs.Empty);
            Call(form, "tbDescription_KeyDown", description, new KeyEventArgs(Keys.Return));

            Assert.Equal(new[] { "Code review", "Idle", "Idle" }, Activities().Select(r => (string)r["name"]));
        }

        [Fact]
        public void IdleTimeFormNotNowRecordsNothing()
        {
            IdleTimeForm form = ShowIdleTimeForm();
            Click(form, "bNotNow");
            Assert.True(form.IsDisposed);
            Assert.Empty(Activities());
        }

        private static void Record(SQLiteDatabase db, int second, string process, string title, string details = null)
        {
            db.ExecuteNonQuery("INSERT INTO test (process_name, window_title, app_details, time) VALUES (@p, @t, @d, @time)",
                new SQLiteParameter("@p", process), new SQLiteParameter("@t", title), new SQLiteParameter("@d", details),
                new SQLiteParameter("@time", end.AddSeconds(second)));
        }

        private static string At(int second)
        {
            return DataConverter.DateToString(end.AddSeconds(second), false);
        }

        [Fact]
        public void PrepareDataGroupsTrackerRecordsIntoActivitiesOnce()
        {
            SQLiteDatabase db = TrackerDatabaseWorker.Open();
            Record(db, 0, "editor", "notes.txt");
            Record(db, 5, "editor", "notes.txt");
            Record(db, 10, "browser", "");
            Record(db, 20, "editor", "notes.txt");

            // The second call must not add duplicates: already processed records stay processed.
            UploadDataProcessor.PrepareData(db);
            UploadDataProcessor.PrepareData(db);

            DataRow[] rows = Activities();
            Assert.Equal(2, rows.Length);
            // Consecutive records with the same title form one activity that ends when the next
            // one starts. The last record at +20 opens no activity.
            Assert.Equal(new object[] { "notes.txt", At(0), At(10), "editor", "0", "PENDING" },
                         new[] { "name", "start", "end", "app_name", "is_manual", "status" }.Select(c => rows[0][c]));
            // An empty window title falls back to the process name.
            Assert.Equal(new object[] { "browser", At(10), At(20) }, new[] { "name", "start", "end" }.Select(c => rows[1][c]));
            Assert.Equal(0, UploadDataProcessor.ActivitiesCount);
        }

        [Fact]
        public void PrepareDataStretchesAnInstantChunkAndKeepsBackMarkedOnes()
        {
            SQLiteDatabase db = TrackerDatabaseWorker.Open();
            Record(db, 0, "editor", "a");
            Record(db, 0, "secret", "b", "$Do not send%");
            Record(db, 30, "editor", "c");
            Record(db, 40, "editor", "d");

            UploadDataProcessor.PrepareData(db);

            DataRow[] rows = Activities();
            Assert.Equal(new[] { "a", "c" }, rows.Select(r => (string)r["name"]));
            // "a" would end at the same second it starts (the next record is also at +0), so it is
            // stretched to one second.
            Assert.Equal(At(1), rows[0]["end"]);
            // The record whose details carry the do-not-send marker is left out and counted
            // instead.
            Assert.Equal(1, UploadDataProcessor.DoNotAddCount);
        }
    }
}
