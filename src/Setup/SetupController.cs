using System;
using System.Drawing;
using System.Windows.Forms;
using BelriRix.Properties;
using BelriRix.Utility;
using BelriRix.Utility.CustomEvents;

namespace BelriRix.Setup
{
    /// <summary>
    /// Manage setup dialog - get user settings
    /// </summary>
    public class SetupController
    {
        /// <summary>
        /// Types of available setup screens
        /// </summary>
        public enum SetupScreenMode { None = -1, Main = 0, DataTransfer = 1, General = 2, Finish = 3 }

        #region Variables

        /// <summary>
        /// Actual visible screen
        /// </summary>
        private SetupScreen actual;
        /// <summary>
        /// All available setup screens
        /// </summary>
        private SetupScreen[] screens;
        /// <summary>
        /// Main control for showing setup screens
        /// </summary>
        private Control _owner;
        /// <summary>
        /// Button Next
        /// </summary>
        private Control _next;
        /// <summary>
        /// Button Back
        /// </summary>
        private Control _back;
        /// <summary>
        /// Button Cancel/Finish
        /// </summary>
        private Control _cancel;
        /// <summary>
        /// Title label
        /// </summary>
        private Control _title;
        /// <summary>
        /// Conrol for showing screen messages 
        /// </summary>
        private Control _subtitle;
        /// <summary>
        /// Actual screen type
        /// </summary>
        private SetupScreenMode _screen;
        /// <summary>
        /// Status of test connection
        /// </summary>
        private bool testconpassed;
        /// <summary>
        /// Original location of the Back button. The Finish page moves Back to where Next was, and
        /// every other page restores it from here.
        /// </summary>
        private Point pBack;

        /// <summary>
        /// Actual screen type
        /// </summary>
        public SetupScreenMode Mode { get { return _screen; } }
        /// <summary>
        /// Need to select on screen load
        /// </summary>
        public bool NeedToSelect { get; private set; }

        #region Setup Screens

        /// <summary>
        /// Main setup screen
        /// </summary>
        private SetupInitialScreen main = new SetupInitialScreen();
        /// <summary>
        /// Screen for setup data
        /// </summary>
        private SetupDataScreen data = new SetupDataScreen();
        /// <summary>
        /// Screen for setup some general settings
        /// </summary>
        private SetupGeneralScreen general = new SetupGeneralScreen();
        /// <summary>
        /// Finish setup screen
        /// </summary>
        private SetupFinishScreen finish = new SetupFinishScreen();

        #endregion

        #endregion

        /// <summary>
        /// Initialize screen management controller
        /// </summary>
        /// <param name="owner">Main control that contains screens</param>
        /// <param name="next">Button for navigate to next screen</param>
        /// <param name="back">Button for navigate to previous screen</param>
        /// <param name="cancel">Button for screen cancel/finish</param> 
        /// <param name="title">Control that contains screen title</param>
        /// <param name="subTitle">Control that contains screen message</param>
        public SetupController(Control owner, Control next, Control back, Control cancel, Control title, Control subTitle)
        {
            if (owner != null)
            {
                _owner = owner;
                _next = next;
                _back = back;
                _cancel = cancel;
                // None (-1) is the start state, so the first NextScreen call lands on Main (0).
                _screen = SetupScreenMode.None;
                _title = title;
                _subtitle = subTitle;

                // The data page's connection test decides which button is default when the test
                // starts and when it ends.
                data.TestConnectionStarted += new EventHandler<EventArgs>(data_TestConnectionStarted);
                data.TestConnectionFinished += new EventHandler<ResultEventArgs>(data_TestConnectionCompleted);

                // Array order must match the SetupScreenMode values 0 to 3.
                screens = new SetupScreen[] { main, data, general, finish};

                foreach (SetupScreen screen in screens)
                {
                    // All pages are added once, hidden and docked to fill. SetActualVisible later
                    // shows only the current one.
                    screen.Visible = false;
                    owner.Controls.Add(screen);
                    screen.Dock = DockStyle.Fill;
                }

                _next.Text = BelriRix.Setup.Localization.Messages.bNext;
                _back.Text = BelriRix.Setup.Localization.Messages.bBack;
                pBack = _back.Location;
            }
        }

        /// <summary>
        /// Go to next screen
        /// </summary>
        public void NextScreen()
        {
            // Steps through the enum by its number, so page order is the numeric order of
            // SetupScreenMode.
            SetScreen(++_screen);
        }

        /// <summary>
        /// Go to previous screen
        /// </summary>
        public void BackScreen()
        {
            SetScreen(--_screen);
        }

        /// <summary>
        /// Select focused control on actual screen
        /// </summary>
        public void Select()
        {
            actual.Select();
        }

        /// <summary>
        /// Save settings
        /// </summary>
        public void Save()
        {
            try
            {
                foreach (SetupScreen screen in screens)
                {
                    // Each page saves separately, so one failing page is logged and the rest still
                    // save. The completion flag is still set.
                    try
                    {
                        screen.Save();
                    }
                    catch (Exception ex)
                    {
                        Notifier.DebugError(ex);
                    }
                }
                // Marks the wizard as done so it is not shown again on the next run.
                Settings.Default.bSetupCompleted = true;
                Settings.Default.Save();
                System.Threading.Thread.Sleep(100);
            }
            catch (Exception ex)
            {
                Notifier.ErrorDialog(ex);
            }
        }

        #region Events

        #region Test connection events

        private void data_TestConnectionCompleted(object sender, ResultEventArgs e)
        {
            if (e != null)
            {
                // Stores the test result. On success Next becomes default and takes focus;
                // otherwise the page chooses its own default button.
                testconpassed = e.Result;
                if (e.Result)
                {
                    var button = _next as Button;
                    if (button != null)
                    {
                        button.NotifyDefault(true);
                        button.Select();
                    }
                }
                else
                {
                    actual.SetDefaultButton(true);
                }
            }
        }

        private void data_TestConnectionStarted(object sender, EventArgs e)
        {
            actual.SetDefaultButton(true);
        } 

        #endregion

        #endregion

        #region Private methods

        /// <summary>
        /// Set actual screen and titles
        /// </summary>
        /// <param name="screen">Screen to set</param>
        private void SetScreen(SetupScreenMode screen)
        {
            if (_owner != null)
            {
                _screen = screen;
                // Every page starts from these defaults: Cancel reads Skip, Back is at its
                // original spot, and Next is visible and enabled. Only Finish changes them.
                _cancel.Text = BelriRix.Setup.Localization.Messages.bSkip;
                // Tag tells callers whether Cancel currently means finish (true, only on the
                // Finish page) or skip (false).
                _cancel.Tag = false;
                _back.Location = pBack;
                _next.Visible = true;
                _next.Enabled = true;

                switch (_screen)
                {
                    case SetupScreenMode.None:
                        actual = null;
                        break;
                    case SetupScreenMode.Main:
                        _title.Text = BelriRix.Setup.Localization.Messages.main_Title;
                        _subtitle.Text = BelriRix.Setup.Localization.Messages.main_SubTitle;
                        _back.Visible = false;
                        actual = main;
                        break;
                    case SetupScreenMode.DataTransfer:
                        _title.Text = BelriRix.Setup.Localization.Messages.data_Title;
                        _subtitle.Text = BelriRix.Setup.Localization.Messages.data_SubTitle;
                        _back.Visible = true;
                        actual = data;
                        break;
                    case SetupScreenMode.General:
                        _title.Text = BelriRix.Setup.Localization.Messages.general_Title;
                        _subtitle.Text = BelriRix.Setup.Localization.Messages.general_SubTitle;
                        actual = general;
                        break;
                    case SetupScreenMode.Finish:
                        _title.Text = BelriRix.Setup.Localization.Messages.finish_Title;
                        _subtitle.Text = BelriRix.Setup.Localization.Messages.finish_SubTitle;
                        _back.Location = _next.Location;
                        // Finish has no Next, so Back takes its place and Cancel becomes Finish.
                        _next.Visible = false;
                        _cancel.Text = BelriRix.Setup.Localization.Messages.bFinish;
                        actual = finish;
                        _cancel.Tag = true;
                        break;
                }
                SetActualVisible();
                _owner.Refresh();
                var next = _next as Button;
                if (next != null)
                    next.NotifyDefault(true);
                // Runs after Next is made default, so a page's own choice of default button wins.
                actual.SetDefaultButton(true);

                NeedToSelect = false;
                switch (_screen)
                {
                    case SetupScreenMode.None:
                        break;
                    case SetupScreenMode.Main:
                        break;
                    case SetupScreenMode.DataTransfer:
                        // Only the data page takes focus on arrival. NeedToSelect lets the owner
                        // form select it again once the page is shown.
                        NeedToSelect = true;
                        actual.Select();
                        break;
                    case SetupScreenMode.General:
                        break;
                    case SetupScreenMode.Finish:
                        break;
                    default:
                        return;
                }

            }
        }

        /// <summary>
        /// Set visibility on actual screen
        /// </summary>
        private void SetActualVisible()
        {
            foreach (SetupScreen screen in screens)
            {
                // Exactly the current page is visible. When actual is null, all pages are hidden.
                if (actual != null && actual.Equals(screen))
                    screen.Visible = true;
                else
                    screen.Visible = false;
            }
        }

        #endregion
    }
}
