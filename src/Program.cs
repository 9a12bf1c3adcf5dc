using System;
using System.Windows.Forms;
using BelriRix.Connection;
using BelriRix.Forms;
using BelriRix.Monitor;
using BelriRix.Properties;
using BelriRix.Setup;
using BelriRix.Utility;
using BelriRix.Utility.Uploader;

namespace BelriRix
{
    static class Program
    {
        private static NotifyIcon trayIcon;
        /// <summary>
        /// Created on the UI thread, so the Idle Time form can be opened there from the timer.
        /// </summary>
        private static Control uiThread;

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Logger.Init();

            if (!Settings.Default.bSetupCompleted)
                Application.Run(new FormSetup());

            uiThread = new Control();
            // Reading the handle creates it on this thread, which BeginInvoke needs.
            IntPtr handle = uiThread.Handle;

            UserState userState = UserState.Instance;
            APIWrapper.SetUser(userState.UserName, userState.SecurityKey);
            userState.SetTracking(true, false);
            WindowTracker.Start();
            IdleTracking.Show += IdleTracking_Show;
            IdleTracking.Start();
            UploadDaemon.Start();

            ContextMenuStrip menu = new ContextMenuStrip();
            menu.Items.Add("Settings", null, (s, e) => { FormSettings.Instance.Show(); FormSettings.Instance.Activate(); });
            menu.Items.Add("Report an issue", null, (s, e) => new ReportForm().Show());
            menu.Items.Add("Exit", null, (s, e) => Exit());
            trayIcon = new NotifyIcon();
            trayIcon.Icon = FormSettings.Instance.Icon;
            trayIcon.Text = Application.ProductName;
            trayIcon.ContextMenuStrip = menu;
            trayIcon.Visible = true;

            Application.Run();
        }

        private static void IdleTracking_Show(object sender, EventArgs e)
        {
            uiThread.BeginInvoke(new MethodInvoker(() => new IdleTimeForm(IdleTracking.AwayTime, DateTime.Now).Show()));
        }

        /// <summary>
        /// FormSettings cancels ordinary closes, so the program ends here rather than through
        /// Application.Exit.
        /// </summary>
        private static void Exit()
        {
            trayIcon.Visible = false;
            Logger.Close();
            Environment.Exit(0);
        }
    }
}
