namespace BelriRix.Setup
{
    public partial class SetupGeneralScreen : SetupScreen
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pbLogo = new System.Windows.Forms.PictureBox();
            this.lbDetails = new System.Windows.Forms.Label();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.nudCountTimeAwayMinutes = new System.Windows.Forms.NumericUpDown();
            this.lbMinutesOfIdlePC = new System.Windows.Forms.Label();
            this.tbPathToLog = new System.Windows.Forms.TextBox();
            this.lbKeepTemporaryLogs = new System.Windows.Forms.Label();
            this.cbRemindLogAwayTimeOnReturn = new System.Windows.Forms.CheckBox();
            this.cbCountTimeAsAway = new System.Windows.Forms.CheckBox();
            this.cbLaunchAtStartup = new System.Windows.Forms.CheckBox();
            this.bChangePathToLogs = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
            this.pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCountTimeAwayMinutes)).BeginInit();
            this.SuspendLayout();
            // 
            // pbLogo
            // 
            this.pbLogo.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pbLogo.BackColor = System.Drawing.Color.Transparent;
            this.pbLogo.Image = global::BelriRix.Properties.Resources.VelleTro;
            this.pbLogo.Location = new System.Drawing.Point(71, -2);
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.Size = new System.Drawing.Size(224, 68);
            this.pbLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbLogo.TabIndex = 30;
            this.pbLogo.TabStop = false;
            // 
            // lbDetails
            // 
            this.lbDetails.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lbDetails.BackColor = System.Drawing.Color.Transparent;
            this.lbDetails.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(83)))), ((int)(((byte)(148)))));
            this.lbDetails.Location = new System.Drawing.Point(34, 219);
            this.lbDetails.Name = "lbDetails";
            this.lbDetails.Size = new System.Drawing.Size(307, 55);
            this.lbDetails.TabIndex = 29;
            this.lbDetails.Text = "Click \"Next\" button to proceed the installation of VelleTro Tracker or click \"Skip\"" +
    " to quit the wizard. (You are able to change settings at any time in the setting" +
    "s screen)";
            this.lbDetails.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlMain
            // 
            this.pnlMain.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlMain.Controls.Add(this.nudCountTimeAwayMinutes);
            this.pnlMain.Controls.Add(this.lbMinutesOfIdlePC);
            this.pnlMain.Controls.Add(this.tbPathToLog);
            this.pnlMain.Controls.Add(this.lbKeepTemporaryLogs);
            this.pnlMain.Controls.Add(this.cbRemindLogAwayTimeOnReturn);
            this.pnlMain.Controls.Add(this.cbCountTimeAsAway);
            this.pnlMain.Controls.Add(this.cbLaunchAtStartup);
            this.pnlMain.Controls.Add(this.bChangePathToLogs);
            this.pnlMain.Location = new System.Drawing.Point(3, 59);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(366, 190);
            this.pnlMain.TabIndex = 0;
            // 
            // nudCountTimeAwayMinutes
            // 
            this.nudCountTimeAwayMinutes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nudCountTimeAwayMinutes.Location = new System.Drawing.Point(162, 40);
            this.nudCountTimeAwayMinutes.Maximum = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.nudCountTimeAwayMinutes.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudCountTimeAwayMinutes.Name = "nudCountTimeAwayMinutes";
            this.nudCountTimeAwayMinutes.Size = new System.Drawing.Size(44, 20);
            this.nudCountTimeAwayMinutes.TabIndex = 25;
            this.nudCountTimeAwayMinutes.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudCountTimeAwayMinutes.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // lbMinutesOfIdlePC
            // 
            this.lbMinutesOfIdlePC.AutoSize = true;
            this.lbMinutesOfIdlePC.Location = new System.Drawing.Point(210, 44);
            this.lbMinutesOfIdlePC.Name = "lbMinutesOfIdlePC";
            this.lbMinutesOfIdlePC.Size = new System.Drawing.Size(91, 13);
            this.lbMinutesOfIdlePC.TabIndex = 24;
            this.lbMinutesOfIdlePC.Text = "minutes of idle PC";
            // 
            // tbPathToLog
            // 
            this.tbPathToLog.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbPathToLog.Enabled = false;
            this.tbPathToLog.Location = new System.Drawing.Point(21, 105);
            this.tbPathToLog.Name = "tbPathToLog";
            this.tbPathToLog.Size = new System.Drawing.Size(322, 20);
            this.tbPathToLog.TabIndex = 21;
            // 
            // lbKeepTemporaryLogs
            // 
            this.lbKeepTemporaryLogs.AutoSize = true;
            this.lbKeepTemporaryLogs.Location = new System.Drawing.Point(21, 89);
            this.lbKeepTemporaryLogs.Name = "lbKeepTemporaryLogs";
            this.lbKeepTemporaryLogs.Size = new System.Drawing.Size(143, 13);
            this.lbKeepTemporaryLogs.TabIndex = 20;
            this.lbKeepTemporaryLogs.Text = "Keep my temporary logs here";
            // 
            // cbRemindLogAwayTimeOnReturn
            // 
            this.cbRemindLogAwayTimeOnReturn.AutoSize = true;
            this.cbRemindLogAwayTimeOnReturn.Checked = true;
            this.cbRemindLogAwayTimeOnReturn.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRemindLogAwayTimeOnReturn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbRemindLogAwayTimeOnReturn.Location = new System.Drawing.Point(21, 66);
            this.cbRemindLogAwayTimeOnReturn.Name = "cbRemindLogAwayTimeOnReturn";
            this.cbRemindLogAwayTimeOnReturn.Size = new System.Drawing.Size(319, 17);
            this.cbRemindLogAwayTimeOnReturn.TabIndex = 19;
            this.cbRemindLogAwayTimeOnReturn.Text = "Remind me to log my away time when returning to my computer";
            this.cbRemindLogAwayTimeOnReturn.UseVisualStyleBackColor = true;
            // 
            // cbCountTimeAsAway
            // 
            this.cbCountTimeAsAway.AutoSize = true;
            this.cbCountTimeAsAway.Checked = true;
            this.cbCountTimeAsAway.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbCountTimeAsAway.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbCountTimeAsAway.Location = new System.Drawing.Point(21, 43);
            this.cbCountTimeAsAway.Name = "cbCountTimeAsAway";
            this.cbCountTimeAsAway.Size = new System.Drawing.Size(139, 17);
            this.cbCountTimeAsAway.TabIndex = 17;
            this.cbCountTimeAsAway.Text = "Count time as away after";
            this.cbCountTimeAsAway.UseVisualStyleBackColor = true;
            this.cbCountTimeAsAway.CheckedChanged += new System.EventHandler(this.cbCountTimeAsAway_CheckedChanged);
            // 
            // cbLaunchAtStartup
            // 
            this.cbLaunchAtStartup.AutoSize = true;
            this.cbLaunchAtStartup.Checked = true;
            this.cbLaunchAtStartup.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbLaunchAtStartup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbLaunchAtStartup.Location = new System.Drawing.Point(21, 20);
            this.cbLaunchAtStartup.Name = "cbLaunchAtStartup";
            this.cbLaunchAtStartup.Size = new System.Drawing.Size(106, 17);
            this.cbLaunchAtStartup.TabIndex = 16;
            this.cbLaunchAtStartup.Text = "Launch at startup";
            this.cbLaunchAtStartup.UseVisualStyleBackColor = true;
            // 
            // bChangePathToLogs
            // 
            this.bChangePathToLogs.BackColor = System.Drawing.Color.WhiteSmoke;
            this.bChangePathToLogs.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Silver;
            this.bChangePathToLogs.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.bChangePathToLogs.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bChangePathToLogs.Location = new System.Drawing.Point(21, 129);
            this.bChangePathToLogs.Name = "bChangePathToLogs";
            this.bChangePathToLogs.Size = new System.Drawing.Size(75, 23);
            this.bChangePathToLogs.TabIndex = 22;
            this.bChangePathToLogs.Text = "Change...";
            this.bChangePathToLogs.UseVisualStyleBackColor = false;
            this.bChangePathToLogs.Click += new System.EventHandler(this.bChangePathToLogs_Click);
            // 
            // SetupGeneralScreen
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pbLogo);
            this.Controls.Add(this.lbDetails);
            this.Controls.Add(this.pnlMain);
            this.Name = "SetupGeneralScreen";
            this.Size = new System.Drawing.Size(374, 287);
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCountTimeAwayMinutes)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.TextBox tbPathToLog;
        private System.Windows.Forms.Label lbKeepTemporaryLogs;
        private System.Windows.Forms.CheckBox cbRemindLogAwayTimeOnReturn;
        private System.Windows.Forms.CheckBox cbCountTimeAsAway;
        private System.Windows.Forms.CheckBox cbLaunchAtStartup;
        private System.Windows.Forms.Button bChangePathToLogs;
        private System.Windows.Forms.PictureBox pbLogo;
        private System.Windows.Forms.Label lbDetails;
        private System.Windows.Forms.Label lbMinutesOfIdlePC;
        private System.Windows.Forms.NumericUpDown nudCountTimeAwayMinutes;

        #endregion
    }
}
