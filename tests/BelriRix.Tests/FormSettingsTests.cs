using System;
using System.Windows.Forms;
using BelriRix.Connection;
using BelriRix.Forms;
using BelriRix.Properties;
using BelriRix.Utility;
using Microsoft.Win32;
using Xunit;

namespace BelriRix.Tests
{
    public class FormSettingsTests : UITest
    {
        private readonly FormSettings form = FormSettings.Instance;

        public FormSettingsTests()
        {
            Settings.Default.strUser = "old@example.com";
            Settings.Default.strKey = "OLD";
            form.Show();
        }

        public override void Dispose()
        {
            form.Hide();
            UserState.Instance.SetTracking(true, false);
            base.Dispose();
        }

        [Fact]
        public void ShowsTheStoredSettings()
        {
            Assert.Equal("old@example.com", Get<TextBox>(form, "tbUserName").Text);
            Assert.Equal(Folder, Get<TextBox>(form, "tbPathToLog").Text);
            Assert.Equal("5", Get<NumericUpDown>(form, "nudCountTimeAwayMinutes").Text);
        }

        [Fact]
        public void ApplyStoresTheChangesAndHandsTheUserToTheApi()
        {
            Get<CheckBox>(form, "cbCountTimeAsAway").Checked = true;
            Get<NumericUpDown>(form, "nudCountTimeAwayMinutes").Text = "12";
            Get<TextBox>(form, "tbUserName").Text = "new@example.com";
            Get<TextBox>(form, "tbSecurityKey").Text = "NEW";
            Get<TextBox>(form, "tbPathToLog").Text = Folder + "/other";

            Click(form, "bApply");

            Settings.Default.Reload();
            Assert.True(Settings.Default.bCountTimeAsAway);
            Assert.Equal(12, Settings.Default.iAwayTime);
            Assert.Equal("new@example.com", Settings.Default.strUser);
            Assert.Equal("NEW", Settings.Default.strKey);
            Assert.Equal(Folder + "/other", UserState.Instance.PathToLogs);
            Assert.True(APIWrapper.IsUserSet);
            Assert.False(Utility.Uploader.UploadDaemon.IsPaused);
        }

        [Fact]
        public void ResetRestoresTheDefaultsAndClearsTheUser()
        {
            Get<CheckBox>(form, "cbCountTimeAsAway").Checked = true;

            Call(form, "bResetMySettings_Click", form, EventArgs.Empty);

            Settings.Default.Reload();
            Assert.False(Settings.Default.bCountTimeAsAway);
            Assert.Equal("", Settings.Default.strUser);
            Assert.Equal("", Settings.Default.strKey);
            Assert.Equal(CData.defaultUserDBPath, UserState.Instance.PathToLogs);
            Assert.False(APIWrapper.IsUserSet);
        }

        [Fact]
        public void PauseAndResumeSwitchTrackingAndTheStatus()
        {
            Assert.True(Get<Label>(form, "lbActive").Visible);

            Click(form, "bPause");
            Assert.False(UserState.Instance.DoTracking);
            Assert.True(UserState.Instance.WasPausedByUser);
            Assert.True(Get<Label>(form, "lbPaused").Visible);
            Assert.True(Get<Button>(form, "bResume").Visible);
            Assert.False(Get<Label>(form, "lbActive").Visible);

            Click(form, "bResume");
            Assert.True(UserState.Instance.DoTracking);
            Assert.True(Get<Label>(form, "lbActive").Visible);
            Assert.True(Get<Button>(form, "bPause").Visible);
        }

        [Fact]
        public void LaunchAtStartupBoxSetsTheLogInEntry()
        {
            using (RegistryKey run = Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run"))
            {
                object found = run.GetValue(Application.ProductName);
                CheckBox box = Get<CheckBox>(form, "cbLaunchAtStartup");
                try
                {
                    box.Checked = true;
                    box.Checked = false;
                    Assert.False(RegistryWorker.GetStartup());
                    Assert.False(UserState.Instance.LaunchAtStartUp);

                    box.Checked = true;
                    Assert.True(RegistryWorker.GetStartup());
                }
                finally
                {
                    if (found == null)
                        run.DeleteValue(Application.ProductName, false);
                    else
                        run.SetValue(Application.ProductName, found);
                }
            }
        }

        [Fact]
        public void ClosingOnlyHidesTheWindow()
        {
            form.Close();
            Assert.False(form.IsDisposed);
            Assert.False(form.Visible);
            Assert.Same(form, FormSettings.Instance);
        }
    }
}
