namespace BelriRix.Setup.Localization {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Messages {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Messages() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BelriRix.Setup.Localization.Messages", typeof(Messages).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Next.
        /// </summary>
        internal static string bNext {
            get {
                return ResourceManager.GetString("bNext", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Back.
        /// </summary>
        internal static string bBack {
            get {
                return ResourceManager.GetString("bBack", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Skip.
        /// </summary>
        internal static string bSkip {
            get {
                return ResourceManager.GetString("bSkip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Finish.
        /// </summary>
        internal static string bFinish {
            get {
                return ResourceManager.GetString("bFinish", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Welcome.
        /// </summary>
        internal static string main_Title {
            get {
                return ResourceManager.GetString("main_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This wizard sets up the time tracker..
        /// </summary>
        internal static string main_SubTitle {
            get {
                return ResourceManager.GetString("main_SubTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data Transfer.
        /// </summary>
        internal static string data_Title {
            get {
                return ResourceManager.GetString("data_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enter the e-mail and security key of your account..
        /// </summary>
        internal static string data_SubTitle {
            get {
                return ResourceManager.GetString("data_SubTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Preferences.
        /// </summary>
        internal static string general_Title {
            get {
                return ResourceManager.GetString("general_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Choose how the tracker records your time..
        /// </summary>
        internal static string general_SubTitle {
            get {
                return ResourceManager.GetString("general_SubTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Finished.
        /// </summary>
        internal static string finish_Title {
            get {
                return ResourceManager.GetString("finish_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Click "Finish" to save your settings and start tracking..
        /// </summary>
        internal static string finish_SubTitle {
            get {
                return ResourceManager.GetString("finish_SubTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Click "Next" to go on, or "Skip" to quit the wizard. (You can change these settings at any time in the settings window).
        /// </summary>
        internal static string next_text {
            get {
                return ResourceManager.GetString("next_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Your e-mail or security key is empty, so your data cannot be uploaded. You can enter them at any time in the settings window..
        /// </summary>
        internal static string finish_empty {
            get {
                return ResourceManager.GetString("finish_empty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Your security key is shown on the settings page of your account..
        /// </summary>
        internal static string tt_SecurityKey {
            get {
                return ResourceManager.GetString("tt_SecurityKey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Your security key is shown on the &lt;?settings page?&gt; of your account..
        /// </summary>
        internal static string tt_SecurityKey_WithLink {
            get {
                return ResourceManager.GetString("tt_SecurityKey_WithLink", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The connection works: your e-mail and security key were accepted..
        /// </summary>
        internal static string mess_TestConnectionSuccess {
            get {
                return ResourceManager.GetString("mess_TestConnectionSuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Test Connection.
        /// </summary>
        internal static string title_TestConnectionSuccess {
            get {
                return ResourceManager.GetString("title_TestConnectionSuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select the folder for your temporary logs.
        /// </summary>
        internal static string title_SelectFolder {
            get {
                return ResourceManager.GetString("title_SelectFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The folder {0} cannot be written to. Please choose another folder..
        /// </summary>
        internal static string error_CantOpenFolder {
            get {
                return ResourceManager.GetString("error_CantOpenFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Never.
        /// </summary>
        internal static string mess_NeverUploaded {
            get {
                return ResourceManager.GetString("mess_NeverUploaded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An upload is in progress, so your e-mail, security key and log folder were not changed. Please try again when it has finished..
        /// </summary>
        internal static string warn_CantUpdateSettingsUploadingInProcess {
            get {
                return ResourceManager.GetString("warn_CantUpdateSettingsUploadingInProcess", resourceCulture);
            }
        }
    }
}
