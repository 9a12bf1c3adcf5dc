/*
 * Runs the settings window as a single shared instance that stays alive between openings and
 * reloads its controls from UserState and the registry each time it becomes visible. Most controls
 * write to UserState at once through their change, LostFocus and dialog handlers. updateSettings
 * re-applies the whole form in bulk; changing the credentials or log path there needs the upload
 * daemon paused first. Static upload events and the tracking event arrive on other threads and are
 * marshalled onto the UI thread before controls change. Closing only hides the window, except
 * during a Windows logoff or shutdown, when it really closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BelriRix.Properties;
using BelriRix.Utility;
using BelriRix.Monitor;
using BelriRix.Utility.ErrorsAndCodes;
using Newtonsoft.Json;

using BelriRix.Utility.Uploader;
using System.ComponentModel.Design;
using BelriRix.Setup.Localization;
using BelriRix.JSONMessages;
using BelriRix.Connection;

namespace BelriRix.Forms
{
    /// <summary>
    /// In this window the user is able to control most preferences of the Tracker App.
    /// </summary>
    public sealed class FormSettings : Form
    {


        /// <summary>
        /// Shared instance handed out by Instance; the form is hidden rather than closed, so it
        /// normally survives until the session ends.
        /// </summary>
        private static FormSettings instance;
        /// <summary>
        /// Set by WndProc when the session-end query arrives and read once by
        /// FormSettings_FormClosing, which clears it again.
        /// </summary>
        private bool systemShutdown;

        public static FormSettings Instance
        {
            get
            {
                // A disposed form cannot be shown again, so a fresh one is built whenever the old
                // one was disposed.
                if (instance == null || instance.IsDisposed)
                    instance = new FormSettings();
                return instance;
            }
        }

        /// <summary>
        /// Private so windows are created only through Instance.
        /// </summary>
        private FormSettings()
        {
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            InitializeComponent();
            // Init must run after InitializeComponent because it wires handlers and sets text on
            // controls that only exist once the designer code has run.
            Init();
        }

        private UserState userState = UserState.Instance;
        /// <summary>
        /// Holds the log folder last loaded into or saved from the form; GetCurrentSettings and
        /// updateSettings both refresh it.
        /// </summary>
        private String tmppath = ""; // To detect changes...just in case

        private void Init()
        {
            // LostFocus is wired in code because the designer-wired Leave handlers do nothing;
            // these push credential edits to UserState and APIWrapper.
            tbSecurityKey.LostFocus += tbSecurityKey_LostFocus;
            tbUserName.LostFocus += tbUserName_LostFocus;

            // These subscriptions are to static events and are removed in Dispose.
            UploadDaemon.Uploaded += OnUploaded;
            UploadDaemon.UploadStarted += OnUploadStarted;

            userState.TrackingChanged += OnTrackingChanged;

            AcceptButton = bOk;
            CancelButton = bCancel;

            lbVersion.Text = CData.FVersion;
            tbVersion.Text = CData.FVersion;
            lbLastDataUploadTime.Text = Messages.mess_NeverUploaded;
            ttSecurityKey.SetToolTip(llbSecurityKey, Messages.tt_SecurityKey);
        }

        #region BUTTON HANDLING METHODS

        /// <summary>
        /// The IsBusy guard keeps a second click from starting the worker again; the button and
        /// throbber are restored by TestConnectionCompleted once the worker finishes.
        /// </summary>
        private void TestConnectionClicked()
        {
            if (bwTestConnection.IsBusy) return;
            bTestConnection.Enabled = false;
            pbProgress.Image = Properties.Resources.progressThrobber;
            pbProgress.Visible = true;
            // The worker gets the credentials as read here, on the UI thread.
            bwTestConnection.RunWorkerAsync(new string[] { tbUserName.Text, tbSecurityKey.Text });
        }

        /// <summary>
        /// Called from the static Uploaded event, possibly on a worker thread, so it re-invokes
        /// itself on the UI thread with the same arguments first. Any exception, including one from
        /// Invoke, is swallowed.
        /// </summary>
        private void UpdateLastUpload(UploadEventArgs e)
        {
            try
            {
                if (InvokeRequired)
                {
                    Invoke(new Action<UploadEventArgs>(UpdateLastUpload), new Object[] { e });
                    return;
                }
                try
                {
                    // Without a user, UploadStarted changed nothing, so there is nothing to undo
                    // here.
                    if (!BelriRix.Connection.APIWrapper.IsUserSet) return;
                    tbUserName.Enabled = true;
                    tbSecurityKey.Enabled = true;

                    // A successful upload records the current time in the label and in the
                    // persisted setting. A failure only shows the failed label and keeps the old
                    // time.
                    if (e.Success)
                    {
                        lbLastDataUploadTime.Text = DateTime.Now.ToString();
                        Settings.Default.dtLastUpload = DateTime.Now;
                        Settings.Default.Save();
                    }
                    else
                    {
                        lbLastDataUploadFailed.Visible = true;
                    }
                    lbLastDataUploadTime.Visible = true;
                    bUploadNow.Enabled = true;
                    bChangePathToLogs.Enabled = true;
                    lbUploadingNow.Visible = false;

                }
                catch (Exception)
                {
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Locks the credential boxes, the path button and the upload button while an upload runs,
        /// so they cannot change mid-upload; UpdateLastUpload unlocks them afterwards.
        /// </summary>
        private void UploadStarted()
        {
            if (InvokeRequired)
            {
                Invoke(new Action(UploadStarted));
                return;
            }

            try
            {

                if (!BelriRix.Connection.APIWrapper.IsUserSet)
                {
                    // Without a user, only the upload button is re-enabled, and the other controls
                    // keep their current state.
                    bUploadNow.Enabled = true;
                    return;
                }
                tbUserName.Enabled = false;
                tbSecurityKey.Enabled = false;
                lbLastDataUploadFailed.Visible = false;
                bChangePathToLogs.Enabled = false;
                lbLastDataUploadTime.Visible = false;
                bUploadNow.Enabled = false;
                lbUploadingNow.Visible = true;

            }
            catch
            {
            }
        }

        private void UploadNow()
        {
            UploadDaemon.UploadNow();
        }

        /// <summary>
        /// Setting the check boxes also fires their CheckedChanged handlers, which store each value
        /// in UserState at once. updateSettings then applies everything, so a reset takes effect
        /// immediately with no way to cancel it.
        /// </summary>
        private void ResetSettings()
        {
            // reset my settings to default
            cbLaunchAtStartup.Checked = false;
            cbCountTimeAsAway.Checked = false;
            nudCountTimeAwayMinutes.Text = string.Format("{0}", 5);
            cbRemindLogAwayTimeOnReturn.Checked = false;
            tbPathToLog.Text = CData.defaultUserDBPath;
            tbUserName.Text = "";
            tbSecurityKey.Text = "";

            // updating mysettings
            updateSettings();
        }

        /// <summary>
        /// Compares each control with UserState and writes only values that differ, then saves the
        /// config file. The user name, security key and log path change only if the upload daemon
        /// can be paused; otherwise a warning is shown and those three keep their old values while
        /// the other settings are still saved.
        /// </summary>
        private void updateSettings()
        {
            // LaunchAtStartUp
            if (userState.LaunchAtStartUp != cbLaunchAtStartup.Checked)
            {
                RegistryWorker.SetStartup(cbLaunchAtStartup.Checked);
                userState.LaunchAtStartUp = cbLaunchAtStartup.Checked;
            }

            // CountTimeAsAway
            if (userState.CountTimeAsAway != cbCountTimeAsAway.Checked)
            {
                userState.CountTimeAsAway = cbCountTimeAsAway.Checked;
            }

            // CountTimeAwayMinutes
            updateCountTimeAwayMinutesTextBox();

            // RemindLogAwayTime
            if (userState.RemindLogAwayTimeOnReturn != cbRemindLogAwayTimeOnReturn.Checked)
            {
                userState.RemindLogAwayTimeOnReturn = cbRemindLogAwayTimeOnReturn.Checked;
            }

            // PathToLog
            string fp = "";
            // Joins the folder and log file name with one separator: "C:\Logs" becomes "C:\Logs\"
            // plus the file name, while "C:\Logs\" or "C:\Logs/" get the file name appended
            // directly.
            if (tbPathToLog.Text[tbPathToLog.Text.Length - 1] == '\\' || tbPathToLog.Text[tbPathToLog.Text.Length - 1] == '/')
            {
                fp = tbPathToLog.Text + CData.defaultUserLogFilename;
            }
            else
            {
                fp = tbPathToLog.Text + '\\' + CData.defaultUserLogFilename;
            }

            // User, SecurityKey, PathToLog
            if (userState.UserName != tbUserName.Text ||
                userState.SecurityKey != tbSecurityKey.Text ||
                userState.FullPathToLogs != fp)
            {
                // Pause may not take effect while an upload is running, so IsPaused is checked
                // rather than assumed.
                UploadDaemon.Pause();
                if (!UploadDaemon.IsPaused)
                {
                    Notifier.WarnDialog(Messages.warn_CantUpdateSettingsUploadingInProcess, null);
                }
                else
                {
                    userState.UserName = tbUserName.Text;
                    userState.SecurityKey = tbSecurityKey.Text;
                    
                    // APIWrapper gets the new credentials together so later uploads and tests use
                    // this pair.
                    APIWrapper.SetUser(userState.UserName, userState.SecurityKey);
                    userState.FullPathToLogs = fp;
                    tmppath = userState.PathToLogs;
                }
            }

            // Finally update the files and resume the uploader if needed
            userState.UpdateConfigFile();
            // Resume runs on both branches, so the daemon is never left paused by this method.
            UploadDaemon.Resume();
        }

        /// <summary>
        /// The registry, not UserState, decides the startup check box. On a first run, when the
        /// config file was just created, setup is not yet complete and startup is off, startup is
        /// turned on by default.
        /// </summary>
        void GetCurrentSettings()
        {
            try
            {
                cbLaunchAtStartup.Checked = RegistryWorker.GetStartup();
                bool wasSetupCompleted = CData.bSetupCompleted;
                if (userState.ConfigFileWasCreatedAtThisTime && !cbLaunchAtStartup.Checked && !wasSetupCompleted)
                {
                    RegistryWorker.SetStartup(true);
                    userState.LaunchAtStartUp = true;
                    cbLaunchAtStartup.Checked = true;
                }
                else
                {
                    userState.LaunchAtStartUp = cbLaunchAtStartup.Checked;
                }


                cbCountTimeAsAway.Checked = userState.CountTimeAsAway;
                nudCountTimeAwayMinutes.Enabled = userState.CountTimeAsAway;
                cbRemindLogAwayTimeOnReturn.Enabled = userState.CountTimeAsAway;
                // A stored value of zero or less shows the default of 5 minutes instead.
                if (userState.CountTimeAway_Minutes > 0)
                {
                    nudCountTimeAwayMinutes.Text = string.Format("{0}", userState.CountTimeAway_Minutes);
                }
                else
                {
                    nudCountTimeAwayMinutes.Text = string.Format("{0}", 5);
                }
                // Only a true value is copied; false leaves the check box as it already was.
                if (userState.RemindLogAwayTimeOnReturn) cbRemindLogAwayTimeOnReturn.Checked = true;

                // Data Transfer
                if (Settings.Default.dtLastUpload != DateTime.MinValue)
                {
                    lbLastDataUploadTime.Text = Settings.Default.dtLastUpload.ToString();
                }
                else
                {
                    lbLastDataUploadTime.Text = Messages.mess_NeverUploaded;
                }
                tbPathToLog.Text = userState.PathToLogs;
                tmppath = tbPathToLog.Text;
                tbUserName.Text = userState.UserName;
                tbSecurityKey.Text = userState.SecurityKey;

                
            }
            catch
            {
            }
        }

        /// <summary>
        /// Parses the minutes text: a negative number restores the stored value, and a different
        /// valid number is stored. Text that is not a number, or is too large for an int, resets
        /// both the control and UserState to 5; for example "abc" becomes 5.
        /// </summary>
        void updateCountTimeAwayMinutesTextBox()
        {
            try
            {
                int newMinutes = Convert.ToInt32(nudCountTimeAwayMinutes.Text);
                if (newMinutes < 0)
                {
                    nudCountTimeAwayMinutes.Text = string.Format("{0}", userState.CountTimeAway_Minutes);
                }
                else if (newMinutes != userState.CountTimeAway_Minutes)
                {
                    userState.CountTimeAway_Minutes = newMinutes;
                }
            }
            catch (FormatException)
            {
                userState.CountTimeAway_Minutes = 5;
                nudCountTimeAwayMinutes.Text = string.Format("{0}", 5);
            }
            catch (OverflowException)
            {
                userState.CountTimeAway_Minutes = 5;
                nudCountTimeAwayMinutes.Text = string.Format("{0}", 5);
            }
        }

        /// <summary>
        /// Opens the folder picker at the current path. Cancelling changes nothing; a folder
        /// without write access shows an error and is rejected. An accepted folder is shown and
        /// stored in UserState at once, without waiting for updateSettings.
        /// </summary>
        void ChangePathToLogsDialog()
        {
            string path = tbPathToLog.Text;
            using (FolderBrowserDialog fbd = new FolderBrowserDialog())
            {
                fbd.Description = Messages.title_SelectFolder;
                fbd.ShowNewFolderButton = true;
                fbd.SelectedPath = path;

                DialogResult dr = fbd.ShowDialog();
                if (dr == DialogResult.OK)
                {
                    path = fbd.SelectedPath;
                    #region CHECK IF USER CAN WRITE INTO FOLDER
                    if(!SystemUtilities.HasWriteAccessToFolder(path))
                    {
                        Notifier.ErrorDialog(new ErrorCode(Codes.ERROR_NO_ACCESS_TO_FOLDER, path, true), null, null);
                        return;
                    }
                    #endregion
                    tbPathToLog.Text = path;
                    userState.Set_PathToLogs(path);
                }
            }
        }

        #endregion // End of BUTTOn HANDLIN METHODS

        #region Event Handlers

        private void FormSettings_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs each time the form becomes visible, so a reopened window always shows the current
        /// stored settings and tracking state.
        /// </summary>
        void OnLoad()
        {
            GetCurrentSettings(); // get the current DB file, whether to launch at startup, etc..
            SetPauseOrResume();
        }

        /// <summary>
        /// Shows one of three states. Tracking on shows Active with Pause. Tracking off while the
        /// machine is idle shows Idle, still with Pause. Tracking off otherwise shows Paused with
        /// Resume. bPause and bResume sit at the same spot, so exactly one of them is visible.
        /// </summary>
        void SetPauseOrResume()
        {
            if (userState.DoTracking)
            {
                bPause.Visible = true;
                bResume.Visible = false;
                lbPaused.Visible = false;
                lbIdle.Visible = false;
                lbActive.Visible = true;
            }
            else
            {
                lbActive.Visible = false;
                if (IdleTracking.IsIdle)
                {
                    bPause.Visible = true;
                    bResume.Visible = false;
                    lbPaused.Visible = false;
                    lbIdle.Visible = true;
                }
                else
                {
                    bPause.Visible = false;
                    bResume.Visible = true;
                    lbPaused.Visible = true;
                    lbIdle.Visible = false;
                }

            }
        }

        private void OnUploaded(object sender, UploadEventArgs e)
        {
            UpdateLastUpload(e);
        }

        private void OnUploadStarted(object sender, EventArgs e)
        {
            UploadStarted();
        }

        /// <summary>
        /// Raised by UserState, possibly off the UI thread, so it re-invokes itself before touching
        /// controls; errors are swallowed.
        /// </summary>
        void OnTrackingChanged(object sender, EventArgs e)
        {
            try
            {
                if (InvokeRequired)
                {
                    Invoke(new Action<object, EventArgs>(OnTrackingChanged), new Object[] { sender, e });
                    return;
                }
                SetPauseOrResume();
            }
            catch (Exception)
            {
            }
        }

        #region BUTTON CLICKS

        private void bChangePathToLogs_Click(object sender, EventArgs e)
        {
            ChangePathToLogsDialog();
        }

        /// <summary>
        /// The minutes box and the reminder check box only matter while idle counting is on, so
        /// they follow this check box.
        /// </summary>
        private void cbCountTimeAsAway_CheckedChanged(object sender, EventArgs e)
        {
            nudCountTimeAwayMinutes.Enabled = cbCountTimeAsAway.Checked;
            cbRemindLogAwayTimeOnReturn.Enabled = cbCountTimeAsAway.Checked;
            userState.Set_CountTimeAsAway(cbCountTimeAsAway.Checked);
        }

        private void bTestConnection_Click(object sender, EventArgs e)
        {
            TestConnectionClicked();
        }


        /// <summary>
        /// Uploading needs credentials set in APIWrapper, so it stops with an authentication error
        /// when none are set.
        /// </summary>
        private void bUploadNow_Click(object sender, EventArgs e)
        {
            if(!APIWrapper.IsUserSet)
            {
                Notifier.ErrorDialog(Codes.ERRCODE_AUTH_FAILED, null, null);
                return;
            }
            UploadNow();
        }

        private void bOpenWebsiteInBrowser_Click(object sender, EventArgs e)
        {
            SystemUtilities.GoToWebsite("https://www.velletro.example");
        }

        private void bOk_Click(object sender, EventArgs e)
        {
            OkClicked();
        }

        private void OkClicked()
        {
            updateSettings();
            Hide();
        }

        /// <summary>
        /// Hides without calling updateSettings, but changes already stored by the CheckedChanged,
        /// ValueChanged, LostFocus and folder dialog handlers remain in UserState.
        /// </summary>
        private void bCancel_Click(object sender, EventArgs e)
        {
            Hide();
        }

        private void bApply_Click(object sender, EventArgs e)
        {
            ApplyClicked();
        }

        private void ApplyClicked()
        {
            updateSettings();
        }

        private void bResetMySettings_Click(object sender, EventArgs e)
        {
            ResetSettings();
        }

        /// <summary>
        /// Runs on the worker thread and receives the user name and security key, in that order,
        /// from TestConnectionClicked. The result of TestConnection becomes e.Result for the
        /// completion handler.
        /// </summary>
        private void bwTestConnection_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                string[] credentials = (string[])e.Argument;
                e.Result = APIWrapper.TestConnection(credentials[0], credentials[1]);
            }
            catch (Exception ex)
            {
                Notifier.ErrorDialog(ex, null, this);
                e.Result = false;
                throw ex;
            }
        }

        /// <summary>
        /// Runs on the UI thread. A successful Response shows a success notice, and a failed
        /// ErrorResponse shows its error. A null result, or one that is not a Response, is reported
        /// as empty fields. If DoWork threw, reading e.Result rethrows, and that lands in the catch
        /// below. TestConnectionCompleted runs in every case.
        /// </summary>
        private void bwTestConnection_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                Response resp_obj = e.Result as Response;
                if(resp_obj != null)
                {
                    if(resp_obj.success)
                    {
                        Notifier.NotifyFree(Messages.mess_TestConnectionSuccess, Messages.title_TestConnectionSuccess);
                    }
                    else
                    {
                        ErrorResponse err_resp = resp_obj as ErrorResponse;
                        if(err_resp != null)
                        {
                            Notifier.ErrorFree(new ErrorCode(err_resp, true), null, null);
                        }
                    }
                }
                else
                {
                    Notifier.ErrorFree(new ErrorCode(Codes.ERRCODE_EMPTY_FIELDS, false), null, null);
                }
            }
            catch (Exception ex)
            {
                Notifier.DebugError(ex, null, null);
            }
            TestConnectionCompleted();
        }

        /// <summary>
        /// Undoes what TestConnectionClicked set: it re-enables the button and hides the throbber.
        /// </summary>
        private void TestConnectionCompleted()
        {
            bTestConnection.Enabled = true;
            pbProgress.Image = null;
            pbProgress.Visible = false;
            Invalidate();
        }

        private void cbLaunchAtStartup_CheckedChanged(object sender, EventArgs e)
        {
            userState.Set_LaunchAtStartUp(cbLaunchAtStartup.Checked);
        }

        private void cbRemindLogAwayTimeOnReturn_CheckedChanged(object sender, EventArgs e)
        {
            userState.Set_RemindLogAwayTimeOnReturn(cbRemindLogAwayTimeOnReturn.Checked);
        }

        private void bPause_Click(object sender, EventArgs e)
        {
            userState.SetTracking(false, true);
        }

        private void bResume_Click(object sender, EventArgs e)
        {
            userState.SetTracking(true, true);
        }

        /// <summary>
        /// The designer limits the control to 1 through 90; if the conversion fails, 5 is stored
        /// instead.
        /// </summary>
        private void nudCountTimeAwayMinutes_ValueChanged(object sender, EventArgs e)
        {
            int value = 5;
            try
            {
                value = (int)nudCountTimeAwayMinutes.Value;
            }
            catch (Exception ex)
            {
                Notifier.DebugError(ex, null, null);
            }
            userState.Set_CountTimeAwayMinutes(value);
        }
        #endregion
        #endregion
        #region LOST FOCUS HANDLERS
        /// <summary>
        /// The defaulted parameters let this method be called directly as well as through the
        /// event.
        /// </summary>
        private void tbUserName_LostFocus(object sender = null, EventArgs e = null)
        {
            ChangeUser();
        }

        private void tbSecurityKey_LostFocus(object sender = null, EventArgs e = null)
        {
            ChangeSecurityKey();
        }

        /// <summary>
        /// Does nothing when the name is unchanged. Otherwise both boxes are passed to APIWrapper
        /// so the new name is paired with the key currently shown.
        /// </summary>
        private void ChangeUser()
        {
            if (userState.UserName == tbUserName.Text) return;
            userState.Set_User(tbUserName.Text);
            APIWrapper.SetUser(tbUserName.Text, tbSecurityKey.Text);
        }

        /// <summary>
        /// Mirrors ChangeUser for the key: skipped when unchanged, then both fields go to
        /// APIWrapper.
        /// </summary>
        private void ChangeSecurityKey()
        {
            if (userState.SecurityKey == tbSecurityKey.Text) return;
            userState.Set_SecurityKey(tbSecurityKey.Text);
            APIWrapper.SetUser(tbUserName.Text, tbSecurityKey.Text);
        }
        #endregion
        #region Windows Handling Functions
        /// <summary>
        /// Windows message number for WM_QUERYENDSESSION.
        /// </summary>
        int WM_QUERYENDSESSION = 0x0011;
        protected override void WndProc(ref Message m)
        {
            // The session-end query arrives before the close request that logoff or shutdown
            // sends. Setting the flag here lets FormSettings_FormClosing allow that close instead
            // of hiding the window and blocking the session from ending.
            if (m.Msg.Equals(WM_QUERYENDSESSION)) // 0x11
            {
                systemShutdown = true;
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Normally cancels the close and hides, keeping the shared instance alive. After a
        /// session-end query it lets exactly one close through and clears the flag.
        /// </summary>
        private void FormSettings_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (systemShutdown)
            {
                systemShutdown = false;
                e.Cancel = false;
            }
            else
            {
                e.Cancel = true;
                Hide();
            }

        }
        #endregion

        private void llbSecurityKey_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Notifier.NotifyFree(Messages.tt_SecurityKey_WithLink + "_https://www.velletro.example/settings", ttSecurityKey.ToolTipTitle);
        }

        /// <summary>
        /// Only a change to visible reloads the settings; hiding does nothing.
        /// </summary>
        private void FormSettings_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible) OnLoad();
        }



        private void tbUserName_Leave(object sender, EventArgs e)
        {

        }

        private void tbSecurityKey_Leave(object sender, EventArgs e)
        {

        }

        #region Designer

        /// <summary>
        /// Owns components such as the tooltip; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TabPage tpGeneral;
        private System.Windows.Forms.Button bOpenWebsiteInBrowser;
        private System.Windows.Forms.TextBox tbPathToLog;
        private System.Windows.Forms.Label lbKeepTemporaryLogs;
        private System.Windows.Forms.CheckBox cbRemindLogAwayTimeOnReturn;
        private System.Windows.Forms.CheckBox cbCountTimeAsAway;
        private System.Windows.Forms.CheckBox cbLaunchAtStartup;
        private System.Windows.Forms.Button bChangePathToLogs;
        private System.Windows.Forms.TabPage tpDataTransfer;
        private System.Windows.Forms.Label lbMinutesOfIdlePC;
        private System.Windows.Forms.Label lbLastDataUploadTitle;
        private System.Windows.Forms.TextBox tbUserName;
        private System.Windows.Forms.Label lbUserName;
        private System.Windows.Forms.Button bTestConnection;
        private System.Windows.Forms.Button bUploadNow;
        private System.Windows.Forms.TabControl tcMain;
        private System.Windows.Forms.Button bOk;
        private System.Windows.Forms.Button bCancel;
        private System.Windows.Forms.Button bApply;
        private System.ComponentModel.BackgroundWorker bwTestConnection;
        private System.Windows.Forms.PictureBox pbProgress;
        private System.Windows.Forms.Label lbVersion;
        private System.Windows.Forms.TextBox tbSecurityKey;
        private System.Windows.Forms.Label lbSecurityKey;
        private System.Windows.Forms.Label lbUploadingNow;
        private System.Windows.Forms.Label lbLastDataUploadTime;
        private System.Windows.Forms.NumericUpDown nudCountTimeAwayMinutes;
        private System.Windows.Forms.Button bOpenWebsiteInBrowser2;
        private System.Windows.Forms.Label lbActive;
        private System.Windows.Forms.Label lbPaused;
        private System.Windows.Forms.Button bPause;
        private System.Windows.Forms.Label lbNotActive;
        private System.Windows.Forms.Label lbTrackingStatusTitle;
        private System.Windows.Forms.Button bResume;
        private System.Windows.Forms.Label lbLastDataUploadFailed;
        private System.Windows.Forms.Label lbIdle;
        private System.Windows.Forms.TextBox tbVersion;
        private System.Windows.Forms.LinkLabel llbSecurityKey;
        private System.Windows.Forms.ToolTip ttSecurityKey;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The upload and tracking events are static, so a disposed window lets go of them.
            UploadDaemon.Uploaded -= OnUploaded;
            UploadDaemon.UploadStarted -= OnUploadStarted;
            userState.TrackingChanged -= OnTrackingChanged;
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Ok, Cancel and Apply are created hidden, and Apply is also disabled.
        /// The minutes box allows 1 to 90 with a default of 5. The Pause and Resume buttons share
        /// one position, and the status labels share one row, so SetPauseOrResume must keep only
        /// one of each visible. The Leave handlers wired here do nothing; credential edits are
        /// handled by the LostFocus handlers that Init adds.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSettings));
            this.tcMain = new System.Windows.Forms.TabControl();
            this.tpDataTransfer = new System.Windows.Forms.TabPage();
            this.llbSecurityKey = new System.Windows.Forms.LinkLabel();
            this.lbIdle = new System.Windows.Forms.Label();
            this.lbActive = new System.Windows.Forms.Label();
            this.lbPaused = new System.Windows.Forms.Label();
            this.lbNotActive = new System.Windows.Forms.Label();
            this.lbTrackingStatusTitle = new System.Windows.Forms.Label();
            this.bOpenWebsiteInBrowser2 = new System.Windows.Forms.Button();
            this.lbSecurityKey = new System.Windows.Forms.Label();
            this.bTestConnection = new System.Windows.Forms.Button();
            this.bUploadNow = new System.Windows.Forms.Button();
            this.lbLastDataUploadTitle = new System.Windows.Forms.Label();
            this.lbUserName = new System.Windows.Forms.Label();
            this.pbProgress = new System.Windows.Forms.PictureBox();
            this.bPause = new System.Windows.Forms.Button();
            this.bResume = new System.Windows.Forms.Button();
            this.lbUploadingNow = new System.Windows.Forms.Label();
            this.lbLastDataUploadTime = new System.Windows.Forms.Label();
            this.tbUserName = new System.Windows.Forms.TextBox();
            this.tbSecurityKey = new System.Windows.Forms.TextBox();
            this.lbLastDataUploadFailed = new System.Windows.Forms.Label();
            this.tpGeneral = new System.Windows.Forms.TabPage();
            this.nudCountTimeAwayMinutes = new System.Windows.Forms.NumericUpDown();
            this.lbMinutesOfIdlePC = new System.Windows.Forms.Label();
            this.bOpenWebsiteInBrowser = new System.Windows.Forms.Button();
            this.tbPathToLog = new System.Windows.Forms.TextBox();
            this.lbKeepTemporaryLogs = new System.Windows.Forms.Label();
            this.cbRemindLogAwayTimeOnReturn = new System.Windows.Forms.CheckBox();
            this.cbCountTimeAsAway = new System.Windows.Forms.CheckBox();
            this.cbLaunchAtStartup = new System.Windows.Forms.CheckBox();
            this.bChangePathToLogs = new System.Windows.Forms.Button();
            this.bOk = new System.Windows.Forms.Button();
            this.bCancel = new System.Windows.Forms.Button();
            this.bApply = new System.Windows.Forms.Button();
            this.bwTestConnection = new System.ComponentModel.BackgroundWorker();
            this.lbVersion = new System.Windows.Forms.Label();
            this.tbVersion = new System.Windows.Forms.TextBox();
            this.ttSecurityKey = new System.Windows.Forms.ToolTip(this.components);
            this.tcMain.SuspendLayout();
            this.tpDataTransfer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbProgress)).BeginInit();
            this.tpGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCountTimeAwayMinutes)).BeginInit();
            this.SuspendLayout();
            // 
            // tcMain
            // 
            this.tcMain.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tcMain.CausesValidation = false;
            this.tcMain.Controls.Add(this.tpDataTransfer);
            this.tcMain.Controls.Add(this.tpGeneral);
            this.tcMain.ItemSize = new System.Drawing.Size(77, 22);
            this.tcMain.Location = new System.Drawing.Point(6, 4);
            this.tcMain.Name = "tcMain";
            this.tcMain.SelectedIndex = 0;
            this.tcMain.Size = new System.Drawing.Size(474, 215);
            this.tcMain.TabIndex = 0;
            // 
            // tpDataTransfer
            // 
            this.tpDataTransfer.Controls.Add(this.llbSecurityKey);
            this.tpDataTransfer.Controls.Add(this.lbIdle);
            this.tpDataTransfer.Controls.Add(this.lbActive);
            this.tpDataTransfer.Controls.Add(this.lbPaused);
            this.tpDataTransfer.Controls.Add(this.lbNotActive);
            this.tpDataTransfer.Controls.Add(this.lbTrackingStatusTitle);
            this.tpDataTransfer.Controls.Add(this.bOpenWebsiteInBrowser2);
            this.tpDataTransfer.Controls.Add(this.lbSecurityKey);
            this.tpDataTransfer.Controls.Add(this.bTestConnection);
            this.tpDataTransfer.Controls.Add(this.bUploadNow);
            this.tpDataTransfer.Controls.Add(this.lbLastDataUploadTitle);
            this.tpDataTransfer.Controls.Add(this.lbUserName);
            this.tpDataTransfer.Controls.Add(this.pbProgress);
            this.tpDataTransfer.Controls.Add(this.bPause);
            this.tpDataTransfer.Controls.Add(this.bResume);
            this.tpDataTransfer.Controls.Add(this.lbUploadingNow);
            this.tpDataTransfer.Controls.Add(this.lbLastDataUploadTime);
            this.tpDataTransfer.Controls.Add(this.tbUserName);
            this.tpDataTransfer.Controls.Add(this.tbSecurityKey);
            this.tpDataTransfer.Controls.Add(this.lbLastDataUploadFailed);
            this.tpDataTransfer.Location = new System.Drawing.Point(4, 26);
            this.tpDataTransfer.Name = "tpDataTransfer";
            this.tpDataTransfer.Padding = new System.Windows.Forms.Padding(3);
            this.tpDataTransfer.Size = new System.Drawing.Size(466, 185);
            this.tpDataTransfer.TabIndex = 1;
            this.tpDataTransfer.Text = "Data Transfer";
            this.tpDataTransfer.UseVisualStyleBackColor = true;
            // 
            // llbSecurityKey
            // 
            this.llbSecurityKey.ActiveLinkColor = System.Drawing.Color.FromArgb(3, 83, 218);
            this.llbSecurityKey.AutoSize = true;
            this.llbSecurityKey.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.llbSecurityKey.LinkColor = System.Drawing.Color.FromArgb(13, 83, 148);
            this.llbSecurityKey.Location = new System.Drawing.Point(7, 60);
            this.llbSecurityKey.Name = "llbSecurityKey";
            this.llbSecurityKey.Size = new System.Drawing.Size(68, 13);
            this.llbSecurityKey.TabIndex = 31;
            this.llbSecurityKey.TabStop = true;
            this.llbSecurityKey.Text = "What is this?";
            this.llbSecurityKey.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.llbSecurityKey.VisitedLinkColor = System.Drawing.Color.FromArgb(13, 83, 148);
            this.llbSecurityKey.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llbSecurityKey_LinkClicked);
            // 
            // lbIdle
            // 
            this.lbIdle.AutoSize = true;
            this.lbIdle.ForeColor = System.Drawing.Color.Black;
            this.lbIdle.Location = new System.Drawing.Point(377, 86);
            this.lbIdle.Name = "lbIdle";
            this.lbIdle.Size = new System.Drawing.Size(24, 13);
            this.lbIdle.TabIndex = 30;
            this.lbIdle.Text = "Idle";
            this.lbIdle.Visible = false;
            // 
            // lbActive
            // 
            this.lbActive.AutoSize = true;
            this.lbActive.ForeColor = System.Drawing.Color.Green;
            this.lbActive.Location = new System.Drawing.Point(368, 86);
            this.lbActive.Name = "lbActive";
            this.lbActive.Size = new System.Drawing.Size(37, 13);
            this.lbActive.TabIndex = 24;
            this.lbActive.Text = "Active";
            this.lbActive.Visible = false;
            // 
            // lbPaused
            // 
            this.lbPaused.AutoSize = true;
            this.lbPaused.ForeColor = System.Drawing.Color.Red;
            this.lbPaused.Location = new System.Drawing.Point(364, 86);
            this.lbPaused.Name = "lbPaused";
            this.lbPaused.Size = new System.Drawing.Size(43, 13);
            this.lbPaused.TabIndex = 23;
            this.lbPaused.Text = "Paused";
            this.lbPaused.Visible = false;
            // 
            // lbNotActive
            // 
            this.lbNotActive.AutoSize = true;
            this.lbNotActive.Location = new System.Drawing.Point(362, 86);
            this.lbNotActive.Name = "lbNotActive";
            this.lbNotActive.Size = new System.Drawing.Size(56, 13);
            this.lbNotActive.TabIndex = 21;
            this.lbNotActive.Text = "Not active";
            this.lbNotActive.Visible = false;
            // 
            // lbTrackingStatusTitle
            // 
            this.lbTrackingStatusTitle.AutoSize = true;
            this.lbTrackingStatusTitle.Location = new System.Drawing.Point(327, 86);
            this.lbTrackingStatusTitle.Name = "lbTrackingStatusTitle";
            this.lbTrackingStatusTitle.Size = new System.Drawing.Size(40, 13);
            this.lbTrackingStatusTitle.TabIndex = 19;
            this.lbTrackingStatusTitle.Text = "Status:";
            // 
            // bOpenWebsiteInBrowser2
            // 
            this.bOpenWebsiteInBrowser2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.bOpenWebsiteInBrowser2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bOpenWebsiteInBrowser2.Location = new System.Drawing.Point(17, 152);
            this.bOpenWebsiteInBrowser2.Name = "bOpenWebsiteInBrowser2";
            this.bOpenWebsiteInBrowser2.Size = new System.Drawing.Size(153, 25);
            this.bOpenWebsiteInBrowser2.TabIndex = 10;
            this.bOpenWebsiteInBrowser2.Text = "&Open VelleTro in Browser";
            this.bOpenWebsiteInBrowser2.UseVisualStyleBackColor = false;
            this.bOpenWebsiteInBrowser2.Click += new System.EventHandler(this.bOpenWebsiteInBrowser_Click);
            // 
            // lbSecurityKey
            // 
            this.lbSecurityKey.AutoSize = true;
            this.lbSecurityKey.Location = new System.Drawing.Point(6, 47);
            this.lbSecurityKey.Name = "lbSecurityKey";
            this.lbSecurityKey.Size = new System.Drawing.Size(69, 13);
            this.lbSecurityKey.TabIndex = 14;
            this.lbSecurityKey.Text = "Security Key:";
            this.lbSecurityKey.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // bTestConnection
            // 
            this.bTestConnection.BackColor = System.Drawing.Color.WhiteSmoke;
            this.bTestConnection.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Silver;
            this.bTestConnection.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.bTestConnection.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bTestConnection.Location = new System.Drawing.Point(317, 16);
            this.bTestConnection.Margin = new System.Windows.Forms.Padding(2);
            this.bTestConnection.Name = "bTestConnection";
            this.bTestConnection.Size = new System.Drawing.Size(105, 23);
            this.bTestConnection.TabIndex = 6;
            this.bTestConnection.Text = "Test Connection";
            this.bTestConnection.UseVisualStyleBackColor = false;
            this.bTestConnection.Click += new System.EventHandler(this.bTestConnection_Click);
            // 
            // bUploadNow
            // 
            this.bUploadNow.BackColor = System.Drawing.Color.WhiteSmoke;
            this.bUploadNow.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Silver;
            this.bUploadNow.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.bUploadNow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bUploadNow.Location = new System.Drawing.Point(124, 101);
            this.bUploadNow.Margin = new System.Windows.Forms.Padding(2);
            this.bUploadNow.Name = "bUploadNow";
            this.bUploadNow.Size = new System.Drawing.Size(94, 25);
            this.bUploadNow.TabIndex = 7;
            this.bUploadNow.Text = "Upload Now";
            this.bUploadNow.UseVisualStyleBackColor = false;
            this.bUploadNow.Click += new System.EventHandler(this.bUploadNow_Click);
            // 
            // lbLastDataUploadTitle
            // 
            this.lbLastDataUploadTitle.AutoSize = true;
            this.lbLastDataUploadTitle.Location = new System.Drawing.Point(23, 86);
            this.lbLastDataUploadTitle.Name = "lbLastDataUploadTitle";
            this.lbLastDataUploadTitle.Size = new System.Drawing.Size(93, 13);
            this.lbLastDataUploadTitle.TabIndex = 10;
            this.lbLastDataUploadTitle.Text = "Last Data Upload:";
            // 
            // lbUserName
            // 
            this.lbUserName.AutoSize = true;
            this.lbUserName.Location = new System.Drawing.Point(37, 22);
            this.lbUserName.Name = "lbUserName";
            this.lbUserName.Size = new System.Drawing.Size(38, 13);
            this.lbUserName.TabIndex = 8;
            this.lbUserName.Text = "E-mail:";
            this.lbUserName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pbProgress
            // 
            this.pbProgress.Location = new System.Drawing.Point(427, 14);
            this.pbProgress.Name = "pbProgress";
            this.pbProgress.Size = new System.Drawing.Size(26, 26);
            this.pbProgress.TabIndex = 11;
            this.pbProgress.TabStop = false;
            this.pbProgress.Visible = false;
            // 
            // bPause
            // 
            this.bPause.BackColor = System.Drawing.Color.WhiteSmoke;
            this.bPause.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Silver;
            this.bPause.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.bPause.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bPause.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bPause.Location = new System.Drawing.Point(317, 101);
            this.bPause.Margin = new System.Windows.Forms.Padding(2);
            this.bPause.Name = "bPause";
            this.bPause.Size = new System.Drawing.Size(105, 25);
            this.bPause.TabIndex = 9;
            this.bPause.Text = "&Pause Tracking";
            this.bPause.UseVisualStyleBackColor = false;
            this.bPause.Visible = false;
            this.bPause.Click += new System.EventHandler(this.bPause_Click);
            // 
            // bResume
            // 
            this.bResume.BackColor = System.Drawing.Color.WhiteSmoke;
            this.bResume.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bResume.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bResume.Location = new System.Drawing.Point(317, 101);
            this.bResume.Margin = new System.Windows.Forms.Padding(2);
            this.bResume.Name = "bResume";
            this.bResume.Size = new System.Drawing.Size(105, 25);
            this.bResume.TabIndex = 8;
            this.bResume.Text = "&Resume Tracking";
            this.bResume.UseVisualStyleBackColor = false;
            this.bResume.Visible = false;
            this.bResume.Click += new System.EventHandler(this.bResume_Click);
            // 
            // lbUploadingNow
            // 
            this.lbUploadingNow.AutoSize = true;
            this.lbUploadingNow.ForeColor = System.Drawing.Color.Maroon;
            this.lbUploadingNow.Location = new System.Drawing.Point(129, 86);
            this.lbUploadingNow.Name = "lbUploadingNow";
            this.lbUploadingNow.Size = new System.Drawing.Size(83, 13);
            this.lbUploadingNow.TabIndex = 16;
            this.lbUploadingNow.Text = "Uploading Now!";
            this.lbUploadingNow.Visible = false;
            // 
            // lbLastDataUploadTime
            // 
            this.lbLastDataUploadTime.AutoSize = true;
            this.lbLastDataUploadTime.Location = new System.Drawing.Point(122, 86);
            this.lbLastDataUploadTime.Name = "lbLastDataUploadTime";
            this.lbLastDataUploadTime.Size = new System.Drawing.Size(93, 13);
            this.lbLastDataUploadTime.TabIndex = 17;
            this.lbLastDataUploadTime.Text = "Last Data Upload:";
            // 
            // tbUserName
            // 
            this.tbUserName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbUserName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbUserName.Location = new System.Drawing.Point(79, 17);
            this.tbUserName.Name = "tbUserName";
            this.tbUserName.Size = new System.Drawing.Size(218, 21);
            this.tbUserName.TabIndex = 0;
            this.tbUserName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbUserName.Leave += new System.EventHandler(this.tbUserName_Leave);
            // 
            // tbSecurityKey
            // 
            this.tbSecurityKey.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbSecurityKey.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbSecurityKey.Location = new System.Drawing.Point(79, 43);
            this.tbSecurityKey.Name = "tbSecurityKey";
            this.tbSecurityKey.Size = new System.Drawing.Size(218, 21);
            this.tbSecurityKey.TabIndex = 3;
            this.tbSecurityKey.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbSecurityKey.Leave += new System.EventHandler(this.tbSecurityKey_Leave);
            // 
            // lbLastDataUploadFailed
            // 
            this.lbLastDataUploadFailed.AutoSize = true;
            this.lbLastDataUploadFailed.ForeColor = System.Drawing.Color.Red;
            this.lbLastDataUploadFailed.Location = new System.Drawing.Point(121, 128);
            this.lbLastDataUploadFailed.Name = "lbLastDataUploadFailed";
            this.lbLastDataUploadFailed.Size = new System.Drawing.Size(143, 13);
            this.lbLastDataUploadFailed.TabIndex = 29;
            this.lbLastDataUploadFailed.Text = "Last attempt to upload failed!";
            this.lbLastDataUploadFailed.Visible = false;
            // 
            // tpGeneral
            // 
            this.tpGeneral.Controls.Add(this.nudCountTimeAwayMinutes);
            this.tpGeneral.Controls.Add(this.lbMinutesOfIdlePC);
            this.tpGeneral.Controls.Add(this.bOpenWebsiteInBrowser);
            this.tpGeneral.Controls.Add(this.tbPathToLog);
            this.tpGeneral.Controls.Add(this.lbKeepTemporaryLogs);
            this.tpGeneral.Controls.Add(this.cbRemindLogAwayTimeOnReturn);
            this.tpGeneral.Controls.Add(this.cbCountTimeAsAway);
            this.tpGeneral.Controls.Add(this.cbLaunchAtStartup);
            this.tpGeneral.Controls.Add(this.bChangePathToLogs);
            this.tpGeneral.Location = new System.Drawing.Point(4, 26);
            this.tpGeneral.Name = "tpGeneral";
            this.tpGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tpGeneral.Size = new System.Drawing.Size(466, 185);
            this.tpGeneral.TabIndex = 0;
            this.tpGeneral.Text = "Preferences";
            this.tpGeneral.UseVisualStyleBackColor = true;
            // 
            // nudCountTimeAwayMinutes
            // 
            this.nudCountTimeAwayMinutes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nudCountTimeAwayMinutes.Location = new System.Drawing.Point(154, 36);
            this.nudCountTimeAwayMinutes.Maximum = new decimal(new int[] { 90, 0, 0, 0 });
            this.nudCountTimeAwayMinutes.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudCountTimeAwayMinutes.Name = "nudCountTimeAwayMinutes";
            this.nudCountTimeAwayMinutes.Size = new System.Drawing.Size(44, 20);
            this.nudCountTimeAwayMinutes.TabIndex = 11;
            this.nudCountTimeAwayMinutes.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudCountTimeAwayMinutes.Value = new decimal(new int[] { 5, 0, 0, 0 });
            this.nudCountTimeAwayMinutes.ValueChanged += new System.EventHandler(this.nudCountTimeAwayMinutes_ValueChanged);
            // 
            // lbMinutesOfIdlePC
            // 
            this.lbMinutesOfIdlePC.AutoSize = true;
            this.lbMinutesOfIdlePC.Location = new System.Drawing.Point(207, 38);
            this.lbMinutesOfIdlePC.Name = "lbMinutesOfIdlePC";
            this.lbMinutesOfIdlePC.Size = new System.Drawing.Size(43, 13);
            this.lbMinutesOfIdlePC.TabIndex = 9;
            this.lbMinutesOfIdlePC.Text = "minutes";
            // 
            // bOpenWebsiteInBrowser
            // 
            this.bOpenWebsiteInBrowser.BackColor = System.Drawing.Color.WhiteSmoke;
            this.bOpenWebsiteInBrowser.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Silver;
            this.bOpenWebsiteInBrowser.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.bOpenWebsiteInBrowser.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bOpenWebsiteInBrowser.Location = new System.Drawing.Point(17, 152);
            this.bOpenWebsiteInBrowser.Name = "bOpenWebsiteInBrowser";
            this.bOpenWebsiteInBrowser.Size = new System.Drawing.Size(153, 25);
            this.bOpenWebsiteInBrowser.TabIndex = 7;
            this.bOpenWebsiteInBrowser.Text = "&Open VelleTro in Browser";
            this.bOpenWebsiteInBrowser.UseVisualStyleBackColor = false;
            this.bOpenWebsiteInBrowser.Click += new System.EventHandler(this.bOpenWebsiteInBrowser_Click);
            // 
            // tbPathToLog
            // 
            this.tbPathToLog.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbPathToLog.Enabled = false;
            this.tbPathToLog.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbPathToLog.Location = new System.Drawing.Point(17, 101);
            this.tbPathToLog.Name = "tbPathToLog";
            this.tbPathToLog.Size = new System.Drawing.Size(362, 21);
            this.tbPathToLog.TabIndex = 5;
            // 
            // lbKeepTemporaryLogs
            // 
            this.lbKeepTemporaryLogs.AutoSize = true;
            this.lbKeepTemporaryLogs.Location = new System.Drawing.Point(17, 85);
            this.lbKeepTemporaryLogs.Name = "lbKeepTemporaryLogs";
            this.lbKeepTemporaryLogs.Size = new System.Drawing.Size(143, 13);
            this.lbKeepTemporaryLogs.TabIndex = 4;
            this.lbKeepTemporaryLogs.Text = "Keep my temporary logs here";
            // 
            // cbRemindLogAwayTimeOnReturn
            // 
            this.cbRemindLogAwayTimeOnReturn.AutoSize = true;
            this.cbRemindLogAwayTimeOnReturn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbRemindLogAwayTimeOnReturn.Location = new System.Drawing.Point(17, 60);
            this.cbRemindLogAwayTimeOnReturn.Name = "cbRemindLogAwayTimeOnReturn";
            this.cbRemindLogAwayTimeOnReturn.Size = new System.Drawing.Size(206, 17);
            this.cbRemindLogAwayTimeOnReturn.TabIndex = 4;
            this.cbRemindLogAwayTimeOnReturn.Text = "Ask me what I was doing when I return";
            this.cbRemindLogAwayTimeOnReturn.UseVisualStyleBackColor = true;
            this.cbRemindLogAwayTimeOnReturn.CheckedChanged += new System.EventHandler(this.cbRemindLogAwayTimeOnReturn_CheckedChanged);
            // 
            // cbCountTimeAsAway
            // 
            this.cbCountTimeAsAway.AutoSize = true;
            this.cbCountTimeAsAway.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbCountTimeAsAway.Location = new System.Drawing.Point(17, 37);
            this.cbCountTimeAsAway.Name = "cbCountTimeAsAway";
            this.cbCountTimeAsAway.Size = new System.Drawing.Size(132, 17);
            this.cbCountTimeAsAway.TabIndex = 2;
            this.cbCountTimeAsAway.Text = "Record me as idle after";
            this.cbCountTimeAsAway.UseVisualStyleBackColor = true;
            this.cbCountTimeAsAway.CheckedChanged += new System.EventHandler(this.cbCountTimeAsAway_CheckedChanged);
            // 
            // cbLaunchAtStartup
            // 
            this.cbLaunchAtStartup.AutoSize = true;
            this.cbLaunchAtStartup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbLaunchAtStartup.Location = new System.Drawing.Point(17, 14);
            this.cbLaunchAtStartup.Name = "cbLaunchAtStartup";
            this.cbLaunchAtStartup.Size = new System.Drawing.Size(213, 17);
            this.cbLaunchAtStartup.TabIndex = 1;
            this.cbLaunchAtStartup.Text = "Start tracking automatically when I log in";
            this.cbLaunchAtStartup.UseVisualStyleBackColor = true;
            this.cbLaunchAtStartup.CheckedChanged += new System.EventHandler(this.cbLaunchAtStartup_CheckedChanged);
            // 
            // bChangePathToLogs
            // 
            this.bChangePathToLogs.BackColor = System.Drawing.Color.WhiteSmoke;
            this.bChangePathToLogs.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Silver;
            this.bChangePathToLogs.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.bChangePathToLogs.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bChangePathToLogs.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.bChangePathToLogs.Location = new System.Drawing.Point(378, 100);
            this.bChangePathToLogs.Name = "bChangePathToLogs";
            this.bChangePathToLogs.Size = new System.Drawing.Size(75, 23);
            this.bChangePathToLogs.TabIndex = 6;
            this.bChangePathToLogs.Text = "Change...";
            this.bChangePathToLogs.UseVisualStyleBackColor = false;
            this.bChangePathToLogs.Click += new System.EventHandler(this.bChangePathToLogs_Click);
            // 
            // bOk
            // 
            this.bOk.BackColor = System.Drawing.Color.WhiteSmoke;
            this.bOk.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Silver;
            this.bOk.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.bOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bOk.Location = new System.Drawing.Point(354, 232);
            this.bOk.Margin = new System.Windows.Forms.Padding(2);
            this.bOk.Name = "bOk";
            this.bOk.Size = new System.Drawing.Size(64, 25);
            this.bOk.TabIndex = 1;
            this.bOk.Text = "&Ok";
            this.bOk.UseVisualStyleBackColor = false;
            this.bOk.Visible = false;
            this.bOk.Click += new System.EventHandler(this.bOk_Click);
            // 
            // bCancel
            // 
            this.bCancel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.bCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bCancel.Location = new System.Drawing.Point(422, 232);
            this.bCancel.Margin = new System.Windows.Forms.Padding(2);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(64, 25);
            this.bCancel.TabIndex = 2;
            this.bCancel.Text = "Cancel";
            this.bCancel.UseVisualStyleBackColor = false;
            this.bCancel.Visible = false;
            this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
            // 
            // bApply
            // 
            this.bApply.BackColor = System.Drawing.Color.WhiteSmoke;
            this.bApply.Enabled = false;
            this.bApply.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Silver;
            this.bApply.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.bApply.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bApply.Location = new System.Drawing.Point(422, 232);
            this.bApply.Margin = new System.Windows.Forms.Padding(2);
            this.bApply.Name = "bApply";
            this.bApply.Size = new System.Drawing.Size(64, 25);
            this.bApply.TabIndex = 3;
            this.bApply.Text = "&Apply";
            this.bApply.UseVisualStyleBackColor = false;
            this.bApply.Visible = false;
            this.bApply.Click += new System.EventHandler(this.bApply_Click);
            // 
            // bwTestConnection
            // 
            this.bwTestConnection.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwTestConnection_DoWork);
            this.bwTestConnection.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwTestConnection_RunWorkerCompleted);
            // 
            // lbVersion
            // 
            this.lbVersion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbVersion.AutoSize = true;
            this.lbVersion.Location = new System.Drawing.Point(404, 6);
            this.lbVersion.Name = "lbVersion";
            this.lbVersion.Size = new System.Drawing.Size(16, 13);
            this.lbVersion.TabIndex = 11;
            this.lbVersion.Text = "te";
            this.lbVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbVersion.Visible = false;
            // 
            // tbVersion
            // 
            this.tbVersion.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbVersion.Location = new System.Drawing.Point(321, 6);
            this.tbVersion.Name = "tbVersion";
            this.tbVersion.ReadOnly = true;
            this.tbVersion.Size = new System.Drawing.Size(155, 13);
            this.tbVersion.TabIndex = 31;
            this.tbVersion.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // ttSecurityKey
            // 
            this.ttSecurityKey.AutoPopDelay = 50000;
            this.ttSecurityKey.InitialDelay = 500;
            this.ttSecurityKey.IsBalloon = true;
            this.ttSecurityKey.ReshowDelay = 100;
            this.ttSecurityKey.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.ttSecurityKey.ToolTipTitle = "Email & Security Key";
            // 
            // FormSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(482, 225);
            this.Controls.Add(this.tbVersion);
            this.Controls.Add(this.lbVersion);
            this.Controls.Add(this.tcMain);
            this.Controls.Add(this.bOk);
            this.Controls.Add(this.bCancel);
            this.Controls.Add(this.bApply);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "FormSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "VelleTro Tracker Settings for Windows";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormSettings_FormClosing);
            this.Load += new System.EventHandler(this.FormSettings_Load);
            this.VisibleChanged += new System.EventHandler(this.FormSettings_VisibleChanged);
            this.tcMain.ResumeLayout(false);
            this.tpDataTransfer.ResumeLayout(false);
            this.tpDataTransfer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbProgress)).EndInit();
            this.tpGeneral.ResumeLayout(false);
            this.tpGeneral.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCountTimeAwayMinutes)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
