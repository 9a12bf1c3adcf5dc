using System;
using System.IO;
using BelriRix.Properties;

namespace BelriRix.Utility
{
    /// <summary>
    /// The user's preferences, kept in Properties.Settings (the values the setup wizard saves),
    /// and whether the tracker records now.
    /// </summary>
    public sealed class UserState
    {
        private static readonly UserState instance = new UserState();

        public static UserState Instance
        {
            get { return instance; }
        }

        private UserState()
        {
            // The settings hold nothing of this user until the setup wizard has saved them once.
            ConfigFileWasCreatedAtThisTime = !Settings.Default.bSetupCompleted;
        }

        #region Preferences

        public bool ConfigFileWasCreatedAtThisTime { get; private set; }

        public string UserName
        {
            get { return Settings.Default.strUser; }
            set { Settings.Default.strUser = value; }
        }

        public string SecurityKey
        {
            get { return Settings.Default.strKey; }
            set { Settings.Default.strKey = value; }
        }

        public bool LaunchAtStartUp
        {
            get { return Settings.Default.bAutoStart; }
            set { Settings.Default.bAutoStart = value; }
        }

        public bool CountTimeAsAway
        {
            get { return Settings.Default.bCountTimeAsAway; }
            set { Settings.Default.bCountTimeAsAway = value; }
        }

        public int CountTimeAway_Minutes
        {
            get { return Settings.Default.iAwayTime; }
            set { Settings.Default.iAwayTime = value; }
        }

        public bool RemindLogAwayTimeOnReturn
        {
            get { return Settings.Default.bRemindLogAwayTime; }
            set { Settings.Default.bRemindLogAwayTime = value; }
        }

        /// <summary>
        /// The folder of the tracker database; the default folder until one is chosen.
        /// </summary>
        public string PathToLogs
        {
            get { return string.IsNullOrEmpty(Settings.Default.strFolder) ? CData.defaultUserDBPath : Settings.Default.strFolder; }
            set { Settings.Default.strFolder = value; }
        }

        /// <summary>
        /// The tracker database file. Setting it keeps its folder, whichever separator the path
        /// uses.
        /// </summary>
        public string FullPathToLogs
        {
            get { return Path.Combine(PathToLogs, CData.defaultUserLogFilename); }
            set { PathToLogs = value.Substring(0, Math.Max(0, value.LastIndexOfAny(new char[] { '\\', '/' }))); }
        }

        public void Set_User(string userName)
        {
            UserName = userName;
            UpdateConfigFile();
        }

        public void Set_SecurityKey(string securityKey)
        {
            SecurityKey = securityKey;
            UpdateConfigFile();
        }

        public void Set_LaunchAtStartUp(bool launch)
        {
            LaunchAtStartUp = launch;
            RegistryWorker.SetStartup(launch);
            UpdateConfigFile();
        }

        public void Set_CountTimeAsAway(bool count)
        {
            CountTimeAsAway = count;
            UpdateConfigFile();
        }

        public void Set_CountTimeAwayMinutes(int minutes)
        {
            CountTimeAway_Minutes = minutes;
            UpdateConfigFile();
        }

        public void Set_RemindLogAwayTimeOnReturn(bool remind)
        {
            RemindLogAwayTimeOnReturn = remind;
            UpdateConfigFile();
        }

        public void Set_PathToLogs(string folder)
        {
            PathToLogs = folder;
            UpdateConfigFile();
        }

        public void UpdateConfigFile()
        {
            Settings.Default.Save();
        }

        #endregion

        #region Tracking

        public bool DoTracking { get; private set; }

        /// <summary>
        /// True only while tracking is off because the user paused it, not because of idle time.
        /// </summary>
        public bool WasPausedByUser { get; private set; }

        public event EventHandler<EventArgs> TrackingChanged;

        public void SetTracking(bool doTracking, bool byUser)
        {
            DoTracking = doTracking;
            WasPausedByUser = !doTracking && byUser;
            EventHandler<EventArgs> handler = TrackingChanged;
            if (handler != null)
                handler(this, new EventArgs());
        }

        #endregion
    }
}
