/*
 * A setup wizard screen that collects an e-mail and a security key, tests them against the service
 * on a BackgroundWorker, and reports progress through three events. Clicking Test Connection
 * raises TestConnectionStarted, disables the button, shows a throbber and hands both texts to the
 * worker. The completion handler turns the worker's result into tc_res and shows a notice, then
 * restores the controls and raises TestConnectionFinished with that flag. Editing either box
 * raises NeedTestConnection. Save stores both texts in settings and then tests them again
 * synchronously.
 */
using BelriRix.Connection;
using BelriRix.JSONMessages;
using BelriRix.Setup.Localization;
using BelriRix.Utility;
using BelriRix.Utility.CustomEvents;
using BelriRix.Utility.ErrorsAndCodes;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BelriRix.Setup
{
    public class SetupDataScreen : SetupScreen
    {
        /// <summary>
        /// Outcome of the latest background test. It is reset to false at each completion and set
        /// to true only when the service answers with success; TestConnectionFinished carries this
        /// value.
        /// </summary>
        bool tc_res = false;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox pbLogo;
        private System.Windows.Forms.Panel pnlDataSettings;
        private System.Windows.Forms.TextBox tbSecurityKey;
        private System.Windows.Forms.Label lbSecurityKey;
        private System.Windows.Forms.Button bTestConnection;
        private System.Windows.Forms.TextBox tbUserName;
        private System.Windows.Forms.Label lbUserName;
        private System.Windows.Forms.PictureBox pbProgress;
        private System.Windows.Forms.Label lbDetails;
        private System.ComponentModel.BackgroundWorker bwTestConnection;
        private System.Windows.Forms.Button bOpenWebsiteInBrowser;
        private System.Windows.Forms.LinkLabel llbSecurityKey;
        private System.Windows.Forms.ToolTip ttSecurityKey;

        public SetupDataScreen()
            : base()
        {
            // Must run first, because lbDetails and ttSecurityKey are null until the designer code
            // creates them. The localized texts set next replace the designer defaults.
            this.InitializeComponent();
            lbDetails.Text = Messages.next_text;
            ttSecurityKey.SetToolTip(llbSecurityKey, Messages.tt_SecurityKey);
        }

        private void bTestConnection_Click(object sender, EventArgs e)
        {
            TestConnectionClicked();
        }

        /// <summary>
        /// Raised on every text change in either box, including each typed character.
        /// </summary>
        public event EventHandler<EventArgs> NeedTestConnection;

        private void OnNeedTestConnection(EventArgs e)
        {
            // Copying to a local means a subscriber removed between the null check and the call
            // cannot cause a null invocation.
            EventHandler<EventArgs> handler = NeedTestConnection;
            if (handler != null)
                handler(this, e);
        }

        public event EventHandler<EventArgs> TestConnectionStarted;

        private void OnTestConnectionStarted(EventArgs e)
        {
            EventHandler<EventArgs> handler = TestConnectionStarted;
            if (handler != null)
                handler(this, e);
        }

        public event EventHandler<ResultEventArgs> TestConnectionFinished;

        private void OnTestConnectionFinished(ResultEventArgs e)
        {
            EventHandler<ResultEventArgs> handler = TestConnectionFinished;
            if (handler != null)
                handler(this, e);
        }

        /// <summary>
        /// Runs on the worker thread, with the credentials read on the UI thread as its argument.
        /// If the call throws, the error is shown here and Result holds a bool instead of a
        /// Response, so the completion handler shows nothing more.
        /// </summary>
        private void bwTestConnection_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // The array is built in TestConnectionClicked as [user name, key], and the indexes
                // rely on that order.
                string[] credentials = (string[])e.Argument;
                e.Result = APIWrapper.TestConnection(credentials[0], credentials[1]);
             }
            catch (Exception ex)
            {
                Notifier.ErrorDialog(ex);
                e.Result = false;
            }
        }

        private void bwTestConnection_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Result takes three shapes. A Response means the service answered. A bool means
                // DoWork caught an exception and already showed it, so nothing more is shown.
                // Anything else, such as null from TestConnection, falls to the empty-fields
                // error.
                Response response = e.Result as Response;

                tc_res = false;
                if (response != null)
                {
                    if (response.success)
                    {
                        tc_res = true;
                        Notifier.NotifyFree(Messages.mess_TestConnectionSuccess, Messages.title_TestConnectionSuccess);
                    }
                    else
                    {
                        // A failed response that is not an ErrorResponse shows no message, and
                        // tc_res stays false.
                        ErrorResponse er = response as ErrorResponse;
                        if (er != null)
                            Notifier.ErrorFree(new ErrorCode(er, true));
                    }
                }
                else if (!(e.Result is bool))
                    Notifier.ErrorFree(new ErrorCode(Codes.ERRCODE_EMPTY_FIELDS));
            }
            catch (Exception ex)
            {
                Notifier.DebugError(ex);
            }

            // This sits outside the try, so the button and throbber are restored and Finished is
            // raised even when showing a notice throws.
            TestConnectionCompleted();
        }

        private void bOpenWebsiteInBrowser_Click(object sender, EventArgs e)
        {
            SystemUtilities.GoToWebsite("https://portal.example/settings");
        }

        private void TestConnectionClicked()
        {
            // Ignores clicks while a test runs. RunWorkerAsync on a busy worker throws
            // InvalidOperationException.
            if (bwTestConnection.IsBusy)
                return;

            this.OnTestConnectionStarted(new EventArgs());
            bTestConnection.Enabled = false;
            pbProgress.Image = Properties.Resources.progressThrobber;
            pbProgress.Visible = true;
            // Both texts are read here on the UI thread, because the worker only receives this
            // array.
            bwTestConnection.RunWorkerAsync(new string[] { tbUserName.Text, tbSecurityKey.Text });
        }

        private void TestConnectionCompleted()
        {
            bTestConnection.Enabled = true;
            pbProgress.Image = null;
            pbProgress.Visible = false;
            Invalidate();
            this.OnTestConnectionFinished(new ResultEventArgs(tc_res));
        }

        public override void Save()
        {
            // The settings are written before the emptiness check, so empty values are stored too.
            Properties.Settings.Default.strUser = tbUserName.Text;
            Properties.Settings.Default.strKey = tbSecurityKey.Text;

            if (string.IsNullOrEmpty(tbUserName.Text) || string.IsNullOrEmpty(tbSecurityKey.Text))
            {
                Notifier.WarnDialog(Messages.finish_empty);
                return;
            }
            // This runs synchronously on the UI thread, and its return value is not used.
            APIWrapper.TestConnection(tbUserName.Text, tbSecurityKey.Text);
        }

        public override void SetDefaultButton(bool _set)
        {
            this.bTestConnection.NotifyDefault(_set);
        }

        private void llbSecurityKey_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The tooltip title is reused as the notice title.
            Notifier.NotifyFree(Messages.tt_SecurityKey_WithLink + "_https://portal.example/settings", ttSecurityKey.ToolTipTitle);
        }

        private void tbUserName_TextChanged(object sender, EventArgs e)
        {
            OnNeedTestConnection(new EventArgs());
        }

        private void tbSecurityKey_TextChanged(object sender, EventArgs e)
        {
            OnNeedTestConnection(new EventArgs());
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires the worker's DoWork and RunWorkerCompleted handlers, which the test flow depends
        /// on. It also places the ToolTip in components so that Dispose releases it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.bwTestConnection = new System.ComponentModel.BackgroundWorker();
            this.pbLogo = new System.Windows.Forms.PictureBox();
            this.pnlDataSettings = new System.Windows.Forms.Panel();
            this.llbSecurityKey = new System.Windows.Forms.LinkLabel();
            this.bOpenWebsiteInBrowser = new System.Windows.Forms.Button();
            this.tbSecurityKey = new System.Windows.Forms.TextBox();
            this.lbSecurityKey = new System.Windows.Forms.Label();
            this.bTestConnection = new System.Windows.Forms.Button();
            this.tbUserName = new System.Windows.Forms.TextBox();
            this.lbUserName = new System.Windows.Forms.Label();
            this.pbProgress = new System.Windows.Forms.PictureBox();
            this.lbDetails = new System.Windows.Forms.Label();
            this.ttSecurityKey = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
            this.pnlDataSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbProgress)).BeginInit();
            this.SuspendLayout();
            // 
            // bwTestConnection
            // 
            this.bwTestConnection.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwTestConnection_DoWork);
            this.bwTestConnection.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwTestConnection_RunWorkerCompleted);
            // 
            // pbLogo
            // 
            this.pbLogo.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pbLogo.BackColor = System.Drawing.Color.Transparent;
            this.pbLogo.Image = Properties.Resources.VelleTro;
            this.pbLogo.Location = new System.Drawing.Point(56, -1);
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.Size = new System.Drawing.Size(224, 68);
            this.pbLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbLogo.TabIndex = 28;
            this.pbLogo.TabStop = false;
            // 
            // pnlDataSettings
            // 
            this.pnlDataSettings.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlDataSettings.Controls.Add(this.llbSecurityKey);
            this.pnlDataSettings.Controls.Add(this.bOpenWebsiteInBrowser);
            this.pnlDataSettings.Controls.Add(this.tbSecurityKey);
            this.pnlDataSettings.Controls.Add(this.lbSecurityKey);
            this.pnlDataSettings.Controls.Add(this.bTestConnection);
            this.pnlDataSettings.Controls.Add(this.tbUserName);
            this.pnlDataSettings.Controls.Add(this.lbUserName);
            this.pnlDataSettings.Controls.Add(this.pbProgress);
            this.pnlDataSettings.Location = new System.Drawing.Point(22, 67);
            this.pnlDataSettings.Name = "pnlDataSettings";
            this.pnlDataSettings.Size = new System.Drawing.Size(273, 123);
            this.pnlDataSettings.TabIndex = 27;
            // 
            // llbSecurityKey
            // 
            this.llbSecurityKey.ActiveLinkColor = System.Drawing.Color.FromArgb(3, 83, 218);
            this.llbSecurityKey.AutoSize = true;
            this.llbSecurityKey.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.llbSecurityKey.LinkColor = System.Drawing.Color.FromArgb(13, 83, 148);
            this.llbSecurityKey.Location = new System.Drawing.Point(7, 54);
            this.llbSecurityKey.Name = "llbSecurityKey";
            this.llbSecurityKey.Size = new System.Drawing.Size(68, 13);
            this.llbSecurityKey.TabIndex = 27;
            this.llbSecurityKey.TabStop = true;
            this.llbSecurityKey.Text = "What is this?";
            this.llbSecurityKey.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.llbSecurityKey.VisitedLinkColor = System.Drawing.Color.FromArgb(13, 83, 148);
            this.llbSecurityKey.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llbSecurityKey_LinkClicked);
            // 
            // bOpenWebsiteInBrowser
            // 
            this.bOpenWebsiteInBrowser.BackColor = System.Drawing.Color.WhiteSmoke;
            this.bOpenWebsiteInBrowser.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Silver;
            this.bOpenWebsiteInBrowser.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.bOpenWebsiteInBrowser.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bOpenWebsiteInBrowser.Location = new System.Drawing.Point(79, 94);
            this.bOpenWebsiteInBrowser.Name = "bOpenWebsiteInBrowser";
            this.bOpenWebsiteInBrowser.Size = new System.Drawing.Size(153, 25);
            this.bOpenWebsiteInBrowser.TabIndex = 3;
            this.bOpenWebsiteInBrowser.Text = "Open VelleTro in Browser";
            this.bOpenWebsiteInBrowser.UseVisualStyleBackColor = false;
            this.bOpenWebsiteInBrowser.Click += new System.EventHandler(this.bOpenWebsiteInBrowser_Click);
            // 
            // tbSecurityKey
            // 
            this.tbSecurityKey.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbSecurityKey.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.tbSecurityKey.Location = new System.Drawing.Point(79, 36);
            this.tbSecurityKey.Name = "tbSecurityKey";
            this.tbSecurityKey.Size = new System.Drawing.Size(174, 21);
            this.tbSecurityKey.TabIndex = 1;
            this.tbSecurityKey.TextChanged += new System.EventHandler(this.tbSecurityKey_TextChanged);
            // 
            // lbSecurityKey
            // 
            this.lbSecurityKey.AutoSize = true;
            this.lbSecurityKey.Location = new System.Drawing.Point(6, 41);
            this.lbSecurityKey.Name = "lbSecurityKey";
            this.lbSecurityKey.Size = new System.Drawing.Size(69, 13);
            this.lbSecurityKey.TabIndex = 26;
            this.lbSecurityKey.Text = "Security Key:";
            // 
            // bTestConnection
            // 
            this.bTestConnection.BackColor = System.Drawing.Color.WhiteSmoke;
            this.bTestConnection.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Silver;
            this.bTestConnection.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.bTestConnection.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bTestConnection.Location = new System.Drawing.Point(79, 64);
            this.bTestConnection.Margin = new System.Windows.Forms.Padding(2);
            this.bTestConnection.Name = "bTestConnection";
            this.bTestConnection.Size = new System.Drawing.Size(112, 25);
            this.bTestConnection.TabIndex = 2;
            this.bTestConnection.Text = "Test Connection";
            this.bTestConnection.UseVisualStyleBackColor = false;
            this.bTestConnection.Click += new System.EventHandler(this.bTestConnection_Click);
            // 
            // tbUserName
            // 
            this.tbUserName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbUserName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.tbUserName.Location = new System.Drawing.Point(79, 10);
            this.tbUserName.Name = "tbUserName";
            this.tbUserName.Size = new System.Drawing.Size(174, 21);
            this.tbUserName.TabIndex = 0;
            this.tbUserName.TextChanged += new System.EventHandler(this.tbUserName_TextChanged);
            // 
            // lbUserName
            // 
            this.lbUserName.AutoSize = true;
            this.lbUserName.Location = new System.Drawing.Point(36, 15);
            this.lbUserName.Name = "lbUserName";
            this.lbUserName.Size = new System.Drawing.Size(38, 13);
            this.lbUserName.TabIndex = 24;
            this.lbUserName.Text = "E-mail:";
            this.lbUserName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pbProgress
            // 
            this.pbProgress.Location = new System.Drawing.Point(198, 64);
            this.pbProgress.Name = "pbProgress";
            this.pbProgress.Size = new System.Drawing.Size(26, 26);
            this.pbProgress.TabIndex = 25;
            this.pbProgress.TabStop = false;
            this.pbProgress.Visible = false;
            // 
            // lbDetails
            // 
            this.lbDetails.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lbDetails.BackColor = System.Drawing.Color.Transparent;
            this.lbDetails.ForeColor = System.Drawing.Color.FromArgb(13, 83, 148);
            this.lbDetails.Location = new System.Drawing.Point(12, 208);
            this.lbDetails.Name = "lbDetails";
            this.lbDetails.Size = new System.Drawing.Size(307, 55);
            this.lbDetails.TabIndex = 26;
            this.lbDetails.Text = "Click \"Next\" button to proceed the installation of VelleTro Tracker or click \"Skip\" to quit the wizard. (You are able to change settings at any time in the settings screen)";
            this.lbDetails.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
            // SetupDataScreen
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.pbLogo);
            this.Controls.Add(this.pnlDataSettings);
            this.Controls.Add(this.lbDetails);
            this.Name = "SetupDataScreen";
            this.Size = new System.Drawing.Size(330, 276);
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
            this.pnlDataSettings.ResumeLayout(false);
            this.pnlDataSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbProgress)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
