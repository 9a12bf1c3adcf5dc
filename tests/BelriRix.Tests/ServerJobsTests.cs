using System;
using System.Data.SQLite;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BelriRix.Connection;
using BelriRix.Database;
using BelriRix.Forms;
using BelriRix.Properties;
using BelriRix.Setup;
using BelriRix.Setup.Localization;
using BelriRix.Utility;
using BelriRix.Utility.CustomEvents;
using BelriRix.Utility.Uploader;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BelriRix.Tests
{
    /// <summary>
    /// Test Connection, Report an issue and Upload against the API server stand-in.
    /// </summary>
    public class ServerJobsTests : UITest
    {
        private readonly ApiServer server = new ApiServer();

        public ServerJobsTests()
        {
            Settings.Default["strServerAddress"] = server.Address;
            APIWrapper.SetUser(ApiServer.User, ApiServer.Key);
        }

        public override void Dispose()
        {
            try
            {
                FormSettings.Instance.Hide();
                server.Dispose();
            }
            finally
            {
                base.Dispose();
            }
        }

        private bool TestConnection(string user, string key)
        {
            SetupDataScreen data = new SetupDataScreen();
            new Form() { Controls = { data } }.Show();
            bool? result = null;
            data.TestConnectionFinished += (s, e) => result = e.Result;
            Get<TextBox>(data, "tbUserName").Text = user;
            Get<TextBox>(data, "tbSecurityKey").Text = key;

            Click(data, "bTestConnection");
            Assert.False(Get<Button>(data, "bTestConnection").Enabled);

            Assert.True(Pump(() => result.HasValue));
            Assert.True(Get<Button>(data, "bTestConnection").Enabled);
            Assert.False(Get<PictureBox>(data, "pbProgress").Visible);
            return result.Value;
        }

        [Fact]
        public void TestConnectionAcceptsTheAccount()
        {
            Assert.True(TestConnection(ApiServer.User, ApiServer.Key));
            Assert.Equal(Messages.mess_TestConnectionSuccess, WaitForBox());
        }

        [Fact]
        public void TestConnectionShowsTheServersRefusal()
        {
            Assert.False(TestConnection(ApiServer.User, "WRONG"));
            Assert.StartsWith("Code: -70\nMessage: AUTH_FAILED", WaitForBox());
        }

        [Fact]
        public void TestConnectionToAServerThatIsDownShowsConnectionFailure()
        {
            server.Dispose();
            Assert.False(TestConnection(ApiServer.User, ApiServer.Key));
            Assert.StartsWith("Code: -2\nMessage: CONNECTION_FAILURE", WaitForBox());
        }

        [Fact]
        public void ReportSendsTheTextWithTheVersionAndCloses()
        {
            ReportForm form = new ReportForm();
            form.Show();
            Get<TextBox>(form, "tbReport").Text = "The settings window froze";

            Click(form, "bReport");

            Assert.True(form.IsDisposed);
            JObject kept = JObject.Parse(server.Kept().Single());
            Assert.Equal("The settings window froze", (string)kept["issue"]);
            Assert.Equal(CData.FVersion, (string)kept["version"]);
            Assert.Equal(ApiServer.User, (string)kept["user"]);
        }

        [Fact]
        public void ReportRefusedIsShown()
        {
            APIWrapper.SetUser(ApiServer.User, "WRONG");
            APIWrapper.Report("text");
            Assert.StartsWith("Code: -70", WaitForBox());
            Assert.Empty(server.Kept());
        }

        private DateTime clock = DateTime.UtcNow.AddHours(-1);

        private void Track(SQLiteDatabase db, params string[] titles)
        {
            foreach (string title in titles)
            {
                clock = clock.AddSeconds(30);
                db.ExecuteNonQuery("INSERT INTO test (process_name, window_title, time) VALUES ('editor', @t, @time)",
                    new SQLiteParameter("@t", title), new SQLiteParameter("@time", clock));
            }
        }

        private bool UploadNow(FormSettings form)
        {
            bool? success = null;
            EventHandler<UploadEventArgs> uploaded = (s, e) => success = e.Success;
            UploadDaemon.Uploaded += uploaded;
            Click(form, "bUploadNow");
            Assert.True(Pump(() => success.HasValue && Get<Button>(form, "bUploadNow").Enabled));
            UploadDaemon.Uploaded -= uploaded;
            return success.Value;
        }

        [Fact]
        public void UploadNowSendsTheGroupedActivitiesOnceAndShowsTheTime()
        {
            Track(TrackerDatabaseWorker.Open(), "one", "two", "three");
            FormSettings form = FormSettings.Instance;
            form.Show();

            Assert.True(UploadNow(form));
            Assert.True(UploadNow(form));

            Assert.Equal(new[] { "one", "two" }, server.Kept().Select(l => (string)JObject.Parse(l)["name"]));
            Assert.Equal("SENT", TrackerDatabaseWorker.Open().ExecuteScalar("SELECT DISTINCT status FROM activities"));
            Assert.NotEqual(DateTime.MinValue, Settings.Default.dtLastUpload);
            Assert.Equal(Settings.Default.dtLastUpload.ToString(), Get<Label>(form, "lbLastDataUploadTime").Text);
            Assert.False(Get<Label>(form, "lbLastDataUploadFailed").Visible);
        }

        [Fact]
        public void UploadNowToAServerThatIsDownShowsTheFailure()
        {
            Track(TrackerDatabaseWorker.Open(), "one", "two");
            server.Dispose();
            FormSettings form = FormSettings.Instance;
            form.Show();

            Assert.False(UploadNow(form));

            Assert.True(Get<Label>(form, "lbLastDataUploadFailed").Visible);
            Assert.Equal(DateTime.MinValue, Settings.Default.dtLastUpload);
            Assert.Equal("PENDING", TrackerDatabaseWorker.Open().ExecuteScalar("SELECT DISTINCT status FROM activities"));
        }

        [Fact]
        public void UploadNowWithoutAUserShowsAuthFailedFirst()
        {
            APIWrapper.SetUser("", "");
            FormSettings form = FormSettings.Instance;
            form.Show();
            Click(form, "bUploadNow");
            Assert.Equal("Code: -70\nMessage: AUTH_FAILED", WaitForBox());
        }

        [Fact]
        public void PeriodicUploadGoesOnWhileNotPaused()
        {
            SQLiteDatabase db = TrackerDatabaseWorker.Open();
            Track(db, "one", "two");
            Settings.Default["iUploadInterval"] = 1;
            try
            {
                UploadDaemon.Start();
                Assert.True(Pump(() => server.Kept().Length == 1));

                UploadDaemon.Pause();
                Thread.Sleep(1500);
                Track(db, "three", "four");
                Thread.Sleep(2500);
                Assert.Single(server.Kept());

                UploadDaemon.Resume();
                Assert.True(Pump(() => server.Kept().Length == 3));
            }
            finally
            {
                Settings.Default["iUploadInterval"] = 600;
                UploadDaemon.Start();
                UploadDaemon.Resume();
            }
        }
    }
}
