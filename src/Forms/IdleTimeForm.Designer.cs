namespace BelriRix.Forms
{
    partial class IdleTimeForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IdleTimeForm));
            this.lbWouldYouLike = new System.Windows.Forms.Label();
            this.cbDoNotShow = new System.Windows.Forms.CheckBox();
            this.bMeal = new System.Windows.Forms.Button();
            this.bMeeting = new System.Windows.Forms.Button();
            this.bPersonal = new System.Windows.Forms.Button();
            this.tbDescription = new System.Windows.Forms.TextBox();
            this.bRecord = new System.Windows.Forms.Button();
            this.bNotNow = new System.Windows.Forms.Button();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.lbDurationT = new System.Windows.Forms.Label();
            this.lbDuration = new System.Windows.Forms.Label();
            this.lbIdleSinceTime = new System.Windows.Forms.Label();
            this.lbIdleSince = new System.Windows.Forms.Label();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.pnlTop.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbWouldYouLike
            // 
            this.lbWouldYouLike.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbWouldYouLike.ForeColor = System.Drawing.Color.Black;
            this.lbWouldYouLike.Location = new System.Drawing.Point(21, 63);
            this.lbWouldYouLike.Name = "lbWouldYouLike";
            this.lbWouldYouLike.Size = new System.Drawing.Size(435, 57);
            this.lbWouldYouLike.TabIndex = 4;
            this.lbWouldYouLike.Text = "Would you like to tell us what you were up to while your device was idle?";
            this.lbWouldYouLike.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cbDoNotShow
            // 
            this.cbDoNotShow.AutoSize = true;
            this.cbDoNotShow.BackColor = System.Drawing.Color.Transparent;
            this.cbDoNotShow.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbDoNotShow.ForeColor = System.Drawing.Color.Black;
            this.cbDoNotShow.Location = new System.Drawing.Point(25, 15);
            this.cbDoNotShow.Name = "cbDoNotShow";
            this.cbDoNotShow.Size = new System.Drawing.Size(161, 21);
            this.cbDoNotShow.TabIndex = 4;
            this.cbDoNotShow.Text = "Don\'t show this again";
            this.cbDoNotShow.UseVisualStyleBackColor = false;
            this.cbDoNotShow.Visible = false;
            // 
            // bMeal
            // 
            this.bMeal.BackColor = System.Drawing.Color.WhiteSmoke;
            this.bMeal.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gainsboro;
            this.bMeal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bMeal.ForeColor = System.Drawing.Color.DimGray;
            this.bMeal.Location = new System.Drawing.Point(168, 141);
            this.bMeal.Name = "bMeal";
            this.bMeal.Size = new System.Drawing.Size(144, 37);
            this.bMeal.TabIndex = 1;
            this.bMeal.Text = "Meal";
            this.bMeal.UseVisualStyleBackColor = false;
            this.bMeal.Click += new System.EventHandler(this.bMeeting_Click);
            // 
            // bMeeting
            // 
            this.bMeeting.BackColor = System.Drawing.Color.WhiteSmoke;
            this.bMeeting.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gainsboro;
            this.bMeeting.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bMeeting.ForeColor = System.Drawing.Color.DimGray;
            this.bMeeting.Location = new System.Drawing.Point(25, 141);
            this.bMeeting.Name = "bMeeting";
            this.bMeeting.Size = new System.Drawing.Size(144, 37);
            this.bMeeting.TabIndex = 0;
            this.bMeeting.Text = "Meeting";
            this.bMeeting.UseVisualStyleBackColor = false;
            this.bMeeting.Click += new System.EventHandler(this.bMeeting_Click);
            // 
            // bPersonal
            // 
            this.bPersonal.BackColor = System.Drawing.Color.WhiteSmoke;
            this.bPersonal.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gainsboro;
            this.bPersonal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bPersonal.ForeColor = System.Drawing.Color.DimGray;
            this.bPersonal.Location = new System.Drawing.Point(311, 141);
            this.bPersonal.Name = "bPersonal";
            this.bPersonal.Size = new System.Drawing.Size(144, 37);
            this.bPersonal.TabIndex = 2;
            this.bPersonal.Text = "Personal time";
            this.bPersonal.UseVisualStyleBackColor = false;
            this.bPersonal.Click += new System.EventHandler(this.bMeeting_Click);
            // 
            // tbDescription
            // 
            this.tbDescription.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbDescription.ForeColor = System.Drawing.Color.DimGray;
            this.tbDescription.Location = new System.Drawing.Point(29, 194);
            this.tbDescription.Name = "tbDescription";
            this.tbDescription.Size = new System.Drawing.Size(419, 26);
            this.tbDescription.TabIndex = 3;
            this.tbDescription.Text = "... or enter a description here";
            this.tbDescription.Click += new System.EventHandler(this.tbDescription_Click);
            this.tbDescription.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tbDescription_MouseClick);
            this.tbDescription.TextChanged += new System.EventHandler(this.tbDescription_TextChanged);
            this.tbDescription.Enter += new System.EventHandler(this.tbDescription_Enter);
            this.tbDescription.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbDescription_KeyDown);
            this.tbDescription.Leave += new System.EventHandler(this.tbDescription_Leave);
            // 
            // bRecord
            // 
            this.bRecord.BackColor = System.Drawing.Color.CornflowerBlue;
            this.bRecord.FlatAppearance.BorderColor = System.Drawing.Color.DodgerBlue;
            this.bRecord.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.bRecord.FlatAppearance.MouseOverBackColor = System.Drawing.Color.RoyalBlue;
            this.bRecord.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bRecord.ForeColor = System.Drawing.Color.White;
            this.bRecord.Location = new System.Drawing.Point(232, 5);
            this.bRecord.Name = "bRecord";
            this.bRecord.Size = new System.Drawing.Size(113, 37);
            this.bRecord.TabIndex = 5;
            this.bRecord.Text = "Label It!";
            this.bRecord.UseVisualStyleBackColor = false;
            this.bRecord.Click += new System.EventHandler(this.bRecord_Click);
            // 
            // bNotNow
            // 
            this.bNotNow.BackColor = System.Drawing.Color.WhiteSmoke;
            this.bNotNow.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.bNotNow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bNotNow.ForeColor = System.Drawing.Color.DimGray;
            this.bNotNow.Location = new System.Drawing.Point(342, 5);
            this.bNotNow.Name = "bNotNow";
            this.bNotNow.Size = new System.Drawing.Size(113, 37);
            this.bNotNow.TabIndex = 6;
            this.bNotNow.Text = "Not now";
            this.bNotNow.UseVisualStyleBackColor = false;
            this.bNotNow.Click += new System.EventHandler(this.bNotNow_Click);
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.Color.Transparent;
            this.pnlTop.BackgroundImage = global::BelriRix.Properties.Resources.menu_top_block;
            this.pnlTop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlTop.Controls.Add(this.lbDurationT);
            this.pnlTop.Controls.Add(this.lbDuration);
            this.pnlTop.Controls.Add(this.lbIdleSinceTime);
            this.pnlTop.Controls.Add(this.lbIdleSince);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(475, 50);
            this.pnlTop.TabIndex = 7;
            // 
            // lbDurationT
            // 
            this.lbDurationT.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbDurationT.AutoSize = true;
            this.lbDurationT.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbDurationT.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lbDurationT.Location = new System.Drawing.Point(348, 12);
            this.lbDurationT.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lbDurationT.Name = "lbDurationT";
            this.lbDurationT.Size = new System.Drawing.Size(84, 26);
            this.lbDurationT.TabIndex = 7;
            this.lbDurationT.Text = "5m 11s";
            // 
            // lbDuration
            // 
            this.lbDuration.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbDuration.AutoSize = true;
            this.lbDuration.ForeColor = System.Drawing.Color.SteelBlue;
            this.lbDuration.Location = new System.Drawing.Point(271, 16);
            this.lbDuration.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lbDuration.Name = "lbDuration";
            this.lbDuration.Size = new System.Drawing.Size(74, 20);
            this.lbDuration.TabIndex = 6;
            this.lbDuration.Text = "Duration:";
            // 
            // lbIdleSinceTime
            // 
            this.lbIdleSinceTime.AutoSize = true;
            this.lbIdleSinceTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbIdleSinceTime.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lbIdleSinceTime.Location = new System.Drawing.Point(118, 13);
            this.lbIdleSinceTime.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lbIdleSinceTime.Name = "lbIdleSinceTime";
            this.lbIdleSinceTime.Size = new System.Drawing.Size(66, 26);
            this.lbIdleSinceTime.TabIndex = 5;
            this.lbIdleSinceTime.Text = "15:37";
            // 
            // lbIdleSince
            // 
            this.lbIdleSince.AutoSize = true;
            this.lbIdleSince.ForeColor = System.Drawing.Color.SteelBlue;
            this.lbIdleSince.Location = new System.Drawing.Point(38, 16);
            this.lbIdleSince.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lbIdleSince.Name = "lbIdleSince";
            this.lbIdleSince.Size = new System.Drawing.Size(83, 20);
            this.lbIdleSince.TabIndex = 4;
            this.lbIdleSince.Text = "Idle Since:";
            // 
            // pnlBottom
            // 
            this.pnlBottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(223)))), ((int)(((byte)(223)))));
            this.pnlBottom.BackgroundImage = global::BelriRix.Properties.Resources.menu_top_block;
            this.pnlBottom.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlBottom.Controls.Add(this.bRecord);
            this.pnlBottom.Controls.Add(this.cbDoNotShow);
            this.pnlBottom.Controls.Add(this.bNotNow);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 249);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(475, 48);
            this.pnlBottom.TabIndex = 8;
            // 
            // IdleTimeForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(475, 297);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.pnlTop);
            this.Controls.Add(this.tbDescription);
            this.Controls.Add(this.bPersonal);
            this.Controls.Add(this.bMeeting);
            this.Controls.Add(this.bMeal);
            this.Controls.Add(this.lbWouldYouLike);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.SteelBlue;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(5);
            this.MaximizeBox = false;
            this.Name = "IdleTimeForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Idle Time";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.IdleTimeForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.IdleTimeForm_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.IdleTimeForm_KeyPress);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.pnlBottom.ResumeLayout(false);
            this.pnlBottom.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbWouldYouLike;
        private System.Windows.Forms.CheckBox cbDoNotShow;
        private System.Windows.Forms.Button bMeal;
        private System.Windows.Forms.Button bMeeting;
        private System.Windows.Forms.Button bPersonal;
        private System.Windows.Forms.TextBox tbDescription;
        private System.Windows.Forms.Button bRecord;
        private System.Windows.Forms.Button bNotNow;
        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Label lbDurationT;
        private System.Windows.Forms.Label lbDuration;
        private System.Windows.Forms.Label lbIdleSinceTime;
        private System.Windows.Forms.Label lbIdleSince;
        private System.Windows.Forms.Panel pnlBottom;

    }
}
