using System;
using System.Data.SQLite;
using System.IO;
using BelriRix.Database;

namespace BelriRix.Utility
{
    /// <summary>
    /// The tracker database at UserState.FullPathToLogs: table test holds the tracker's window
    /// records (UTC times), table activities what is uploaded.
    /// </summary>
    public static class TrackerDatabaseWorker
    {
        public const string activityTableSchema = "CREATE TABLE IF NOT EXISTS activities (id INTEGER PRIMARY KEY AUTOINCREMENT, name TEXT, start TEXT, end TEXT, app_name TEXT, is_manual TEXT, task_name TEXT, app_details TEXT, status TEXT)";

        public const string trackerTableSchema = "CREATE TABLE IF NOT EXISTS test (id INTEGER PRIMARY KEY AUTOINCREMENT, process_name TEXT, window_title TEXT, app_details TEXT, time DATETIME)";

        /// <summary>
        /// Formatted with name, start, end, app_name, is_manual, task_name, app_details and
        /// status, each already escaped for a '...' literal.
        /// </summary>
        public const string insertActivity = "INSERT INTO activities (name, start, end, app_name, is_manual, task_name, app_details, status) VALUES ('{0}', '{1}', '{2}', '{3}', '{4}', '{5}', '{6}', '{7}')";

        /// <summary>
        /// Opens the database, creating its folder and both tables when they are missing.
        /// </summary>
        public static SQLiteDatabase Open()
        {
            Directory.CreateDirectory(UserState.Instance.PathToLogs);
            SQLiteDatabase db = new SQLiteDatabase(UserState.Instance.FullPathToLogs);
            db.ExecuteNonQuery(activityTableSchema);
            db.ExecuteNonQuery(trackerTableSchema);
            return db;
        }

        public static void ManualLog(string name, string start, string end, string app_name, string is_manual, string task_name, string app_details, string status)
        {
            try
            {
                Open().ExecuteNonQuery("INSERT INTO activities (name, start, end, app_name, is_manual, task_name, app_details, status) VALUES (@name, @start, @end, @app_name, @is_manual, @task_name, @app_details, @status)",
                    new SQLiteParameter("@name", name), new SQLiteParameter("@start", start), new SQLiteParameter("@end", end),
                    new SQLiteParameter("@app_name", app_name), new SQLiteParameter("@is_manual", is_manual), new SQLiteParameter("@task_name", task_name),
                    new SQLiteParameter("@app_details", app_details), new SQLiteParameter("@status", status));
            }
            catch (Exception ex)
            {
                Notifier.ErrorDialog(new ErrorsAndCodes.ErrorCode(ErrorsAndCodes.Codes.ERROR_NO_ACCESS_TO_DATABASE, ex));
            }
        }

        /// <summary>
        /// Records the away period that just ended. With remind, the Idle Time form asks the user
        /// and records it, so nothing is written here.
        /// </summary>
        public static void LogIdle(bool remind)
        {
            if (remind)
                return;
            DateTime end = DateTime.Now;
            ManualLog("Idle", DataConverter.DateToString(end.AddSeconds(-IdleTracking.AwayTime), true), DataConverter.DateToString(end, true), "Idle", "1", "", "", "PENDING");
        }

        /// <summary>
        /// One tracker record: the active window's process and title at the present UTC time.
        /// </summary>
        public static void LogWindow(string process_name, string window_title)
        {
            Open().ExecuteNonQuery("INSERT INTO test (process_name, window_title, app_details, time) VALUES (@process_name, @window_title, NULL, @time)",
                new SQLiteParameter("@process_name", process_name), new SQLiteParameter("@window_title", window_title),
                new SQLiteParameter("@time", DateTime.UtcNow));
        }
    }
}
