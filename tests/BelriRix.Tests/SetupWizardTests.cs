using System.Windows.Forms;
using BelriRix.Properties;
using BelriRix.Setup;
using BelriRix.Setup.Localization;
using BelriRix.Utility;
using Xunit;
using Mode = BelriRix.Setup.SetupController.SetupScreenMode;

namespace BelriRix.Tests
{
    /// <summary>
    /// Each test builds and shows its own wizard, so screens and settings start fresh for every
    /// case.
    /// </summary>
    public class SetupWizardTests : UITest
    {
        private readonly FormSetup form = new FormSetup();
        private readonly SetupController controller;

        public SetupWizardTests()
        {
            form.Show();
            // The controller is read from the form's private field so tests can assert on the
            // current screen mode.
            controller = Get<SetupController>(form, "controller");
        }

        /// <summary>
        /// Only moves forward; a mode not reachable by Next would loop forever.
        /// </summary>
        private void GoTo(Mode mode)
        {
            while (controller.Mode != mode)
                Click(form, "bNext");
        }

        [Fact]
        public void StepsThroughThePagesAndFinishStoresTheSettings()
        {
            Assert.Equal(Mode.Main, controller.Mode);
            Assert.Equal(Messages.main_Title, Get<Label>(form, "lbTitle").Text);
            Click(form, "bNext");
            Assert.Equal(Mode.DataTransfer, controller.Mode);
            SetupDataScreen data = Get<SetupDataScreen>(controller, "data");
            Get<TextBox>(data, "tbUserName").Text = "me@example.com";
            Get<TextBox>(data, "tbSecurityKey").Text = "KEY-9";
            Click(form, "bNext");
            Assert.Equal(Mode.General, controller.Mode);
            Assert.Equal(Messages.general_Title, Get<Label>(form, "lbTitle").Text);
            SetupGeneralScreen general = Get<SetupGeneralScreen>(controller, "general");
            // Setting Text rather than Value exercises the control's own parsing of typed input.
            Get<NumericUpDown>(general, "nudCountTimeAwayMinutes").Text = "7";
            Click(form, "bNext");
            Assert.Equal(Mode.Finish, controller.Mode);
            // On the last screen the Cancel button turns into Finish and Next is hidden.
            Assert.Equal(Messages.bFinish, Get<Button>(form, "bCancel").Text);
            Assert.False(Get<Button>(form, "bNext").Visible);

            Click(form, "bCancel");

            Assert.True(form.IsDisposed);
            Assert.Empty(Boxes);
            // Reload reads the persisted values, proving Finish saved them instead of only
            // changing them in memory.
            Settings.Default.Reload();
            Assert.True(Settings.Default.bSetupCompleted);
            Assert.Equal("me@example.com", Settings.Default.strUser);
            Assert.Equal("KEY-9", Settings.Default.strKey);
            Assert.Equal(7, Settings.Default.iAwayTime);
            Assert.True(Settings.Default.bCountTimeAsAway);
            Assert.Equal(CData.defaultFullPathToUserLogDatabase, Settings.Default.strFolder);
        }

        [Fact]
        public void FinishWithAnEmptyEmailWarns()
        {
            // No user name was entered, so the finish check must complain.
            GoTo(Mode.Finish);
            Click(form, "bCancel");

            Assert.Equal(Messages.finish_empty, WaitForBox());
            // The warning does not block completion; setup is still marked done.
            Assert.True(Settings.Default.bSetupCompleted);
        }

        [Fact]
        public void SkipClosesWithoutSaving()
        {
            // On the data screen, Cancel acts as Skip: it closes the wizard without marking setup
            // completed.
            Click(form, "bNext");
            Click(form, "bCancel");

            Assert.True(form.IsDisposed);
            Settings.Default.Reload();
            Assert.False(Settings.Default.bSetupCompleted);
        }

        [Fact]
        public void BackFromFinishRestoresNextAndSkip()
        {
            GoTo(Mode.Finish);
            Click(form, "bBack");

            Assert.Equal(Mode.General, controller.Mode);
            Assert.True(Get<Button>(form, "bNext").Visible);
            Assert.Equal(Messages.bSkip, Get<Button>(form, "bCancel").Text);
            // Tag goes back to false along with the Skip caption, so Cancel no longer behaves as
            // Finish.
            Assert.Equal(false, Get<Button>(form, "bCancel").Tag);
        }
    }
}
