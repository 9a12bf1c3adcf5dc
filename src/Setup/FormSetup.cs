using System;
using System.Drawing;
using System.Windows.Forms;

namespace BelriRix.Setup
{
    /// <summary>
    /// The first-run setup wizard: SetupController shows its pages in pnlScreens. Finish saves
    /// every page and closes; Skip closes without saving.
    /// </summary>
    public class FormSetup : Form
    {
        private SetupController controller;
        private Panel pnlTop;
        private Label lbTitle;
        private Label lbSubTitle;
        private Panel pnlScreens;
        private Panel pnlBottom;
        private Button bBack;
        private Button bNext;
        private Button bCancel;

        public FormSetup()
        {
            InitializeComponent();
            controller = new SetupController(pnlScreens, bNext, bBack, bCancel, lbTitle, lbSubTitle);
            controller.NextScreen();
        }

        private void bNext_Click(object sender, EventArgs e)
        {
            controller.NextScreen();
            if (controller.NeedToSelect)
                controller.Select();
        }

        private void bBack_Click(object sender, EventArgs e)
        {
            controller.BackScreen();
        }

        private void bCancel_Click(object sender, EventArgs e)
        {
            if (true.Equals(bCancel.Tag))
                controller.Save();
            Close();
        }

        private void InitializeComponent()
        {
            this.pnlTop = new System.Windows.Forms.Panel();
            this.lbTitle = new System.Windows.Forms.Label();
            this.lbSubTitle = new System.Windows.Forms.Label();
            this.pnlScreens = new System.Windows.Forms.Panel();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.bBack = new System.Windows.Forms.Button();
            this.bNext = new System.Windows.Forms.Button();
            this.bCancel = new System.Windows.Forms.Button();
            this.pnlTop.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.BackgroundImage = global::BelriRix.Properties.Resources.menu_top_block;
            this.pnlTop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlTop.Controls.Add(this.lbSubTitle);
            this.pnlTop.Controls.Add(this.lbTitle);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(374, 56);
            // 
            // lbTitle
            // 
            this.lbTitle.BackColor = System.Drawing.Color.Transparent;
            this.lbTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.lbTitle.Location = new System.Drawing.Point(12, 6);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new System.Drawing.Size(350, 20);
            // 
            // lbSubTitle
            // 
            this.lbSubTitle.BackColor = System.Drawing.Color.Transparent;
            this.lbSubTitle.Location = new System.Drawing.Point(12, 28);
            this.lbSubTitle.Name = "lbSubTitle";
            this.lbSubTitle.Size = new System.Drawing.Size(350, 26);
            // 
            // pnlScreens
            // 
            this.pnlScreens.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlScreens.Name = "pnlScreens";
            // 
            // pnlBottom
            // 
            this.pnlBottom.BackgroundImage = global::BelriRix.Properties.Resources.menu_top_block;
            this.pnlBottom.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlBottom.Controls.Add(this.bBack);
            this.pnlBottom.Controls.Add(this.bNext);
            this.pnlBottom.Controls.Add(this.bCancel);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(374, 47);
            // 
            // bBack
            // 
            this.bBack.BackColor = System.Drawing.Color.WhiteSmoke;
            this.bBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bBack.Location = new System.Drawing.Point(108, 11);
            this.bBack.Name = "bBack";
            this.bBack.Size = new System.Drawing.Size(80, 25);
            this.bBack.TabIndex = 1;
            this.bBack.UseVisualStyleBackColor = false;
            this.bBack.Click += new System.EventHandler(this.bBack_Click);
            // 
            // bNext
            // 
            this.bNext.BackColor = System.Drawing.Color.WhiteSmoke;
            this.bNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bNext.Location = new System.Drawing.Point(194, 11);
            this.bNext.Name = "bNext";
            this.bNext.Size = new System.Drawing.Size(80, 25);
            this.bNext.TabIndex = 0;
            this.bNext.UseVisualStyleBackColor = false;
            this.bNext.Click += new System.EventHandler(this.bNext_Click);
            // 
            // bCancel
            // 
            this.bCancel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.bCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bCancel.Location = new System.Drawing.Point(280, 11);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(80, 25);
            this.bCancel.TabIndex = 2;
            this.bCancel.UseVisualStyleBackColor = false;
            this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
            // 
            // FormSetup
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(374, 421);
            this.Controls.Add(this.pnlScreens);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.pnlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FormSetup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Setup";
            this.pnlTop.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
