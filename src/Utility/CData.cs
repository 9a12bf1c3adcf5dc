using System;
using System.IO;
using System.Reflection;
using BelriRix.Properties;

namespace BelriRix.Utility
{
    /// <summary>
    /// Constant program data: the version and the default place of the tracker database.
    /// </summary>
    public static class CData
    {
        /// <summary>
        /// The assembly version, sent with reports and shown in Settings.
        /// </summary>
        public static string FVersion
        {
            get { return Assembly.GetExecutingAssembly().GetName().Version.ToString(); }
        }

        public static bool bSetupCompleted
        {
            get { return Settings.Default.bSetupCompleted; }
        }

        /// <summary>
        /// The default folder for the tracker database, in the user's local application data.
        /// </summary>
        public static string defaultUserDBPath
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "BelriRix"); }
        }

        public static string defaultFullPathToUserLogDatabase
        {
            get { return defaultUserDBPath; }
        }

        /// <summary>
        /// The tracker database's file name inside the log folder.
        /// </summary>
        public const string defaultUserLogFilename = "tracker.db";
    }
}
