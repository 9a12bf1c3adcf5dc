namespace BelriRix.Properties
{
    /// <summary>
    /// The user's preferences, stored per user; the server address and the upload interval are
    /// application settings read from BelriRix.exe.config.
    /// </summary>
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool bSetupCompleted
        {
            get { return ((bool)(this["bSetupCompleted"])); }
            set { this["bSetupCompleted"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string strUser
        {
            get { return ((string)(this["strUser"])); }
            set { this["strUser"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string strKey
        {
            get { return ((string)(this["strKey"])); }
            set { this["strKey"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool bAutoStart
        {
            get { return ((bool)(this["bAutoStart"])); }
            set { this["bAutoStart"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool bRemindLogAwayTime
        {
            get { return ((bool)(this["bRemindLogAwayTime"])); }
            set { this["bRemindLogAwayTime"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool bCountTimeAsAway
        {
            get { return ((bool)(this["bCountTimeAsAway"])); }
            set { this["bCountTimeAsAway"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5")]
        public int iAwayTime
        {
            get { return ((int)(this["iAwayTime"])); }
            set { this["iAwayTime"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string strFolder
        {
            get { return ((string)(this["strFolder"])); }
            set { this["strFolder"] = value; }
        }

        /// <summary>
        /// DateTime.MinValue means no upload has succeeded yet.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0001-01-01T00:00:00")]
        public global::System.DateTime dtLastUpload
        {
            get { return ((global::System.DateTime)(this["dtLastUpload"])); }
            set { this["dtLastUpload"] = value; }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8580/")]
        public string strServerAddress
        {
            get { return ((string)(this["strServerAddress"])); }
        }

        /// <summary>
        /// Seconds between the uploader's own uploads.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("600")]
        public int iUploadInterval
        {
            get { return ((int)(this["iUploadInterval"])); }
        }
    }
}
