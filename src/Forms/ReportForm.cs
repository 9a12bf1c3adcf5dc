/*
 * A fixed dialog that collects a free-text issue description and passes it to APIWrapper.Report.
 * The Report now button sends the text box contents and then closes the form. The Close button
 * only closes it, and it also carries DialogResult.Cancel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BelriRix.Connection;
using BelriRix.Setup.Localization;

namespace BelriRix.Forms
{
    public class ReportForm : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lbDescription;
        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.Button bReport;
        private System.Windows.Forms.Button bClose;
        private System.Windows.Forms.TextBox tbReport;

        private void Report(string Message)
        {
            APIWrapper.Report(Message);
        }

        public ReportForm()
        {
            InitializeComponent();
        }

        private void CloseForm()
        {
            this.Close();
        }

        private void bReport_Click(object sender, EventArgs e)
        {
            // The call runs synchronously on the UI thread, so the form stays open until it
            // returns. The text is passed without any check, so empty text is sent as well.
            Report(tbReport.Text);
            this.Close();
        }

        private void bClose_Click(object sender, EventArgs e)
        {
            CloseForm();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportForm));
            this.lbDescription = new System.Windows.Forms.Label();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.bReport = new System.Windows.Forms.Button();
            this.bClose = new System.Windows.Forms.Button();
            this.tbReport = new System.Windows.Forms.TextBox();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbDescription
            // 
            this.lbDescription.BackColor = System.Drawing.Color.Transparent;
            this.lbDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.lbDescription.Location = new System.Drawing.Point(15, 9);
            this.lbDescription.Name = "lbDescription";
            this.lbDescription.Size = new System.Drawing.Size(304, 54);
            this.lbDescription.TabIndex = 1;
            this.lbDescription.Text = "Please describe your issue in detail, including any error messages you've encountered.";
            this.lbDescription.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlBottom
            // 
            this.pnlBottom.BackColor = System.Drawing.Color.Transparent;
            this.pnlBottom.BackgroundImage = Properties.Resources.menu_top_block;
            this.pnlBottom.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlBottom.Controls.Add(this.bReport);
            this.pnlBottom.Controls.Add(this.bClose);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 217);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(335, 47);
            this.pnlBottom.TabIndex = 8;
            // 
            // bReport
            // 
            this.bReport.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.bReport.BackColor = System.Drawing.Color.WhiteSmoke;
            this.bReport.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Silver;
            this.bReport.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.bReport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bReport.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bReport.Location = new System.Drawing.Point(161, 11);
            this.bReport.Margin = new System.Windows.Forms.Padding(2);
            this.bReport.Name = "bReport";
            this.bReport.Size = new System.Drawing.Size(90, 25);
            this.bReport.TabIndex = 0;
            this.bReport.Text = "&Report now";
            this.bReport.UseVisualStyleBackColor = false;
            this.bReport.Click += new System.EventHandler(this.bReport_Click);
            // 
            // bClose
            // 
            this.bClose.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.bClose.BackColor = System.Drawing.Color.WhiteSmoke;
            this.bClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Silver;
            this.bClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.bClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bClose.Location = new System.Drawing.Point(255, 11);
            this.bClose.Margin = new System.Windows.Forms.Padding(2);
            this.bClose.Name = "bClose";
            this.bClose.Size = new System.Drawing.Size(64, 25);
            this.bClose.TabIndex = 1;
            this.bClose.Text = "&Close";
            this.bClose.UseVisualStyleBackColor = false;
            this.bClose.Click += new System.EventHandler(this.bClose_Click);
            // 
            // tbReport
            // 
            this.tbReport.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbReport.Location = new System.Drawing.Point(15, 66);
            this.tbReport.Multiline = true;
            this.tbReport.Name = "tbReport";
            this.tbReport.Size = new System.Drawing.Size(304, 145);
            this.tbReport.TabIndex = 0;
            // 
            // ReportForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(335, 264);
            this.Controls.Add(this.tbReport);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.lbDescription);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "ReportForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Report Issue";
            this.pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
