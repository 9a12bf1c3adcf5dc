/*
 * A setup-wizard page for general options. It fills the controls with defaults when it is
 * constructed and lets the user pick a writable log folder. On Save it copies the control values
 * into the application settings object. The startup entry is written at once during Save, while
 * the other values only change in memory.
 */
using System;
using System.Windows.Forms;
using BelriRix.Setup.Localization;
using BelriRix.Utility;

namespace BelriRix.Setup
{
    public partial class SetupGeneralScreen : SetupScreen
    {
        public SetupGeneralScreen()
        {
            InitializeComponent();
            lbDetails.Text = Messages.next_text;
            // Runs after InitializeComponent, since it writes into controls that the designer code
            // creates.
            LoadDefaults();
        }

        /// <summary>
        /// Copies every control into the settings object. Nothing is persisted here. A failure to
        /// write the startup entry is shown and the other settings are still copied; any other
        /// exception is swallowed.
        /// </summary>
        public override void Save()
        {
            try
            {
                Properties.Settings.Default.bAutoStart = cbLaunchAtStartup.Checked;
                try
                {
                    // Passes the value just stored, so when this call succeeds the startup entry
                    // matches the setting.
                    RegistryWorker.SetStartup(Properties.Settings.Default.bAutoStart);
                }
                catch (Exception ex)
                {
                    Notifier.ErrorDialog(ex);
                }
                Properties.Settings.Default.bRemindLogAwayTime = cbRemindLogAwayTimeOnReturn.Checked;
                Properties.Settings.Default.bCountTimeAsAway = cbCountTimeAsAway.Checked;
                int time = 5;
                // If the text does not parse, TryParse sets time to 0, so 0 rather than 5 is
                // stored; a text of "12" stores 12.
                Int32.TryParse(nudCountTimeAwayMinutes.Text, out time);
                Properties.Settings.Default.iAwayTime = time;
                Properties.Settings.Default.strFolder = tbPathToLog.Text;
            }
            catch { }
        }

        #region Private methods

        private void LoadDefaults()
        {
            tbPathToLog.Text = CData.defaultFullPathToUserLogDatabase;
            nudCountTimeAwayMinutes.Text = 5.ToString();
        }

        private void ChangePathToLogsDialog()
        {
            string folder = tbPathToLog.Text;

            using (FolderBrowserDialog fb = new FolderBrowserDialog())
            {
                fb.Description = Messages.title_SelectFolder;
                fb.ShowNewFolderButton = true;
                // The dialog opens on the path currently shown in the text box.
                fb.SelectedPath = folder;

                DialogResult result = fb.ShowDialog();
                if (result == DialogResult.OK)
                {
                    folder = fb.SelectedPath;
                    // An unwritable choice is reported and the text box keeps the previous path.
                    if (!(SystemUtilities.HasWriteAccessToFolder(folder)))
                    {
                        Notifier.ErrorDialog(String.Format(Messages.error_CantOpenFolder, folder));
                        return;
                    }
                    else
                    {
                        tbPathToLog.Text = folder;
                    }
                }
            }
        }

        #endregion Private methods

        #region Event Handlers

        private void tbCountTimeAwayMinutes_KeyDown(object sender, KeyEventArgs e)
        {
            if (!Char.IsDigit((char)e.KeyValue) &&
                e.KeyData != Keys.Back &&
                e.KeyData != Keys.Delete &&
                e.KeyData != Keys.Up &&
                e.KeyData != Keys.Right &&
                e.KeyData != Keys.Left &&
                e.KeyData != Keys.Down)
                e.SuppressKeyPress = true;
        }

        private void cbCountTimeAsAway_CheckedChanged(object sender, EventArgs e)
        {
            // Both dependent controls follow the checkbox. The event fires only on a change, so
            // the designer's checked starting state leaves them enabled.
            nudCountTimeAwayMinutes.Enabled = cbCountTimeAsAway.Checked;
            cbRemindLogAwayTimeOnReturn.Enabled = cbCountTimeAsAway.Checked;
        }

        private void bChangePathToLogs_Click(object sender, EventArgs e)
        {
            ChangePathToLogsDialog();
           
        }

        private void bOpenWebsiteInBrowser_Click(object sender, EventArgs e)
        {
            Utility.SystemUtilities.GoToWebsite("https://www.timetracker.example");
        }
        #endregion Event Handlers
    }
}
