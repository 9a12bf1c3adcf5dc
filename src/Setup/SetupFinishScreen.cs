using System.Windows.Forms;

namespace BelriRix.Setup
{
    /// <summary>
    /// Last setup screen; the wizard's titles say that Finish saves the settings.
    /// </summary>
    public class SetupFinishScreen : SetupScreen
    {
        private PictureBox pbLogo;

        public SetupFinishScreen()
        {
            InitializeComponent();
            TabStop = false;
        }

        private void InitializeComponent()
        {
            this.pbLogo = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // pbLogo
            // 
            this.pbLogo.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pbLogo.BackColor = System.Drawing.Color.Transparent;
            this.pbLogo.Image = global::BelriRix.Properties.Resources.VelleTro;
            this.pbLogo.Location = new System.Drawing.Point(32, 7);
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.Size = new System.Drawing.Size(295, 245);
            this.pbLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbLogo.TabStop = false;
            // 
            // SetupFinishScreen
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.pbLogo);
            this.Name = "SetupFinishScreen";
            this.Size = new System.Drawing.Size(361, 318);
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
