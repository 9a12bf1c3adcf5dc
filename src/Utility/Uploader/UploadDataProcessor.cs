/*
 * Turns raw tracker samples from SQLite into activity records for upload. FillActivitiesTable
 * reads the samples in time order and merges each run of rows with the same process and window
 * title into one Activity that ends at the next differing row. It holds back chunks whose details
 * carry the do-not-send marker and inserts the rest into the activities table with PENDING status
 * unless an identical row is present. ActivitiesCount and DoNotAddCount report the last run;
 * GetActivity maps a stored activity row back to an Activity.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SQLite;
using System.Globalization;
using BelriRix.Database;
using BelriRix.JSONMessages;

namespace BelriRix.Utility.Uploader
{
   public static class UploadDataProcessor
    {
       /// <summary>
       /// Number of rows actually inserted by the last run; skipped duplicates and failed inserts
       /// are not counted.
       /// </summary>
       public static int ActivitiesCount { get; private set; }
       public static int DoNotAddCount { get; private set; }

        /// <summary>
        /// Processes SQLite data for it being in compliance with the API description
        /// </summary>
        /// <param name="db">database with data to process</param>
        public static void PrepareData(SQLiteDatabase db)
        {
            FillActivitiesTable(db);
        }

        public static Activity GetActivity(DataRow dtRow)
        {
            try
            {
                // Pick Activity to send to server
                string name = dtRow["name"].ToString(),
                        start = dtRow["start"].ToString(),
                        end = dtRow["end"].ToString(),
                        app_name = dtRow["app_name"].ToString(),
                        isManual = dtRow["is_manual"].ToString(),
                        task_name = dtRow["task_name"].ToString(),
                        app_details = dtRow["app_details"].ToString();
                // Empty text from the row becomes null, matching how MakeActivity builds
                // activities without a task or details.
                if (app_details == "")
                    app_details = null;
                if (task_name == "")
                    task_name = null;
                Activity result = new Activity(name, start, end, app_name, isManual, task_name, app_details);
                return result;
            }
            catch (Exception ex)
            {
                // Any failure, such as a missing column, is logged and yields null, so callers
                // must check the result.
                Notifier.DebugError(ex, null);
                return null;
            }
        }

      

        private static Activity MakeActivity(string chunk_process_name, string chunk_window_title,
                                             string chunk_start_time, string chunk_end_time, string chunk_app_details = null)
        {
            string Name;
            // The window title names the activity; the process name is used only when the title is
            // empty.
            if (String.IsNullOrEmpty(chunk_window_title))
                Name = chunk_process_name;
            else
                Name = chunk_window_title;
            string End = chunk_end_time;
            // Parsing expects exactly the literal " UTC" suffix; on any other format the error is
            // logged and End stays equal to chunk_start_time.
            if (chunk_start_time == chunk_end_time)
            {
                try
                {
                    End =
                   DataConverter.DateToString(
                       DateTime.ParseExact(chunk_end_time,
                                           DataConverter.date_format_utc,
                                           CultureInfo.InvariantCulture,
                                           DateTimeStyles.AssumeUniversal).AddSeconds(1), true);
                }
                catch (Exception ex)
                {
                    Notifier.DebugError(ex, null);
                }
            }
            // Chunks built here are always marked as not manual and carry no task name.
            Activity chunkActivity = new Activity(Name, chunk_start_time, End, chunk_process_name, "0", null, chunk_app_details);
            return chunkActivity;
        }

        /// <summary>
        /// Fills the activities table with tracker records from SQLite, grouping
        /// consecutive records with the same process and window title into one activity
        /// </summary>
        /// <param name="db"></param>
        private static void FillActivitiesTable(SQLiteDatabase db)
        {
            if (db == null)
                return;

            // Ascending time order matters because each row is compared only with the group left
            // open by the rows before it.
            DataTable dtTimeLine = db.GetDataTable("SELECT * FROM test ORDER BY time ASC");

            string currentAppName     = "",
                   currentWindowTitle = "",
                   currentStartTime   = "",
                   currentEndTime     = "",
                   currentAppDetails = "";

            bool firstRun = true;
            // The skip count and the held-back list are both reset, so they describe only this
            // run.
            DoNotAddCount = 0;
            donotsendacts.Clear();
            Activities groupedActivities = new Activities();
            foreach (DataRow row in dtTimeLine.Rows)
            {
                // A row that fails to read or convert is skipped without notice and leaves the
                // open group unchanged.
                try
                {
                    string process_name = row["process_name"].ToString();
                    string window_title = row["window_title"].ToString();
                    string app_details = row["app_details"].ToString();
                    if (app_details == "")
                        app_details = null;
                    string time = DataConverter.DateToString((DateTime)row["time"], false);
                    // The first row opens a group; its end stays "Pending" until a different row
                    // closes it.
                    if (firstRun)
                    {
                        currentAppName = process_name;
                        currentWindowTitle = window_title;
                        currentStartTime = time;
                        currentEndTime = "Pending";
                        currentAppDetails = app_details;
                        firstRun = false;
                        continue;
                    }
                    // Rows A/x at 10:00, A/x at 10:05, B/y at 10:07 and A/x at 10:20 give A/x from
                    // 10:00 to 10:07 and B/y from 10:07 to 10:20. The group still open after the
                    // last row is never emitted.
                    if (currentAppName != process_name || currentWindowTitle != window_title)
                    {
                        currentEndTime = time;
                    	Activity chunk = MakeActivity(currentAppName, currentWindowTitle, currentStartTime, currentEndTime, currentAppDetails);
                    	AddActivityToListIfPossible(ref groupedActivities, chunk);
                        currentAppName = process_name;
                        currentWindowTitle = window_title;
                        currentStartTime = time;
                        currentEndTime = "Pending";
                        currentAppDetails = app_details;
                    }
                }
                catch
                {
                }
            }
            try
            {
                dtTimeLine.Dispose();
            }
            catch
            {
            }

            try
            {
                // Creates the activities table from the shared schema; any error here is ignored
                // and the inserts below still run.
                db.ExecuteNonQuery(TrackerDatabaseWorker.activityTableSchema);
            }
            catch (Exception)
            {
            }

            int insertedCount = 0;
            foreach (Activity chunkdb in groupedActivities)
            {
                try
                {
                    // Every field is quote-escaped and compared, so an activity already stored
                    // with the same values is not inserted again.
                    string existing = db.ExecuteScalar(String.Format("SELECT COUNT(*) FROM activities WHERE name = '{0}' AND start = '{1}' AND end = '{2}' AND app_name = '{3}' AND is_manual = '{4}' AND task_name = '{5}' AND app_details = '{6}'",
                                                   EscapeSql(chunkdb.Name), EscapeSql(chunkdb.Start), EscapeSql(chunkdb.End), EscapeSql(chunkdb.ProcessName),
                                                   EscapeSql(chunkdb.IsManual), EscapeSql(chunkdb.TaskName), EscapeSql(chunkdb.AppDetails)));
                    if (existing == "0")
                    {
                        db.ExecuteScalar(String.Format(TrackerDatabaseWorker.insertActivity, EscapeSql(chunkdb.Name), EscapeSql(chunkdb.Start), EscapeSql(chunkdb.End),
                                                       EscapeSql(chunkdb.ProcessName), EscapeSql(chunkdb.IsManual), EscapeSql(chunkdb.TaskName), EscapeSql(chunkdb.AppDetails), "PENDING"));
                        insertedCount++;
                    }
                }
                catch (Exception ex)
                {
                    Notifier.DebugError(ex, null);
                }
            }
            ActivitiesCount = insertedCount;
       }

       /// <summary>
       /// Doubles single quotes, so it's becomes it''s; null stays null, which String.Format writes
       /// as empty text.
       /// </summary>
       private static string EscapeSql(object value)
       {
           if (value == null)
               return null;
           return value.ToString().Replace("'", "''");
       }

       private static Activities donotsendacts = new Activities();
        private static bool AddActivityToListIfPossible(ref Activities activities, Activity a)
        {
                // Exact, case-sensitive match against the marker string; matching chunks are
                // counted and set aside instead of being added.
                if (a.AppDetails == "$Do not send%")
                {
                    DoNotAddCount++;
                    donotsendacts.Add(a);
                    return false;
                }
                else
                {
                    activities.Add(a);
                    return true;
                }
        }
    }
}
