using System;
using System.Data;
using System.Data.SQLite;
using System.Threading;
using BelriRix.Connection;
using BelriRix.Database;
using BelriRix.JSONMessages;
using BelriRix.Properties;

namespace BelriRix.Utility.Uploader
{
    /// <summary>
    /// Uploads the tracker's activities every Settings.iUploadInterval seconds while not paused,
    /// and at once on UploadNow. An upload groups the tracker records into activities, sends the
    /// PENDING ones and marks them SENT, so each goes only once.
    /// </summary>
    public static class UploadDaemon
    {
        private static readonly object sync = new object();
        private static Timer timer;
        private static bool paused;
        private static bool uploading;

        /// <summary>
        /// A pause asked for during an upload takes effect when that upload ends; until then this
        /// stays false.
        /// </summary>
        public static bool IsPaused
        {
            get { lock (sync) { return paused && !uploading; } }
        }

        public static event EventHandler<EventArgs> UploadStarted;
        public static event EventHandler<UploadEventArgs> Uploaded;

        /// <summary>
        /// Starts the periodic upload; a second call starts it anew with the present interval.
        /// </summary>
        public static void Start()
        {
            if (timer != null)
                timer.Dispose();
            int interval = Settings.Default.iUploadInterval * 1000;
            timer = new Timer(OnTimer, null, interval, interval);
        }

        public static void Pause()
        {
            lock (sync) { paused = true; }
        }

        public static void Resume()
        {
            lock (sync) { paused = false; }
        }

        /// <summary>
        /// Uploads on a worker thread, paused or not.
        /// </summary>
        public static void UploadNow()
        {
            ThreadPool.QueueUserWorkItem(o => Upload());
        }

        private static void OnTimer(object state)
        {
            if (!IsPaused)
                Upload();
        }

        private static void Upload()
        {
            lock (sync)
            {
                if (uploading)
                    return;
                uploading = true;
            }

            bool success = false;
            try
            {
                OnUploadStarted(new EventArgs());
                if (APIWrapper.IsUserSet)
                {
                    SQLiteDatabase db = TrackerDatabaseWorker.Open();
                    UploadDataProcessor.PrepareData(db);
                    DataTable pending = db.GetDataTable("SELECT * FROM activities WHERE status = @status", new SQLiteParameter("@status", "PENDING"));
                    Activities activities = new Activities();
                    foreach (DataRow row in pending.Rows)
                        activities.Add(UploadDataProcessor.GetActivity(row));

                    Response response = APIWrapper.Upload(activities);
                    success = response.success;
                    if (success)
                    {
                        foreach (DataRow row in pending.Rows)
                            db.ExecuteNonQuery("UPDATE activities SET status = @status WHERE id = @id", new SQLiteParameter("@status", "SENT"), new SQLiteParameter("@id", row["id"]));
                    }
                    else
                    {
                        Logger.Add(response.ToString(), "Upload failed");
                    }
                }
            }
            catch (Exception ex)
            {
                Notifier.DebugError(ex, "Upload");
            }
            finally
            {
                lock (sync) { uploading = false; }
            }
            OnUploaded(new UploadEventArgs(success));
        }

        private static void OnUploadStarted(EventArgs e)
        {
            EventHandler<EventArgs> handler = UploadStarted;
            if (handler != null)
                handler(new object(), e);
        }

        private static void OnUploaded(UploadEventArgs e)
        {
            EventHandler<UploadEventArgs> handler = Uploaded;
            if (handler != null)
                handler(new object(), e);
        }
    }
}
