/*
 * Builds the wizard's first page: a logo above an explanatory label, both anchored to none so they
 * stay centred when SetupController docks the screen to fill its owner. It keeps SetupScreen's
 * empty Save and SetDefaultButton, so this page stores no settings.
 */
using System.ComponentModel;
using System.Drawing;

namespace BelriRix.Setup
{
	/// <summary>
	/// Main setup screen
	/// </summary>
	public class SetupInitialScreen : SetupScreen
	{
        #region Component Designer generated code

        /// <summary>
		/// Required designer variable.
		/// </summary>
		private IContainer components = null;

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.lbDetails = new System.Windows.Forms.Label();
            this.pbLogo = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // lbDetails
            // 
            this.lbDetails.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbDetails.BackColor = System.Drawing.Color.Transparent;
            this.lbDetails.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(83)))), ((int)(((byte)(148)))));
            this.lbDetails.Location = new System.Drawing.Point(27, 258);
            this.lbDetails.Name = "lbDetails";
            this.lbDetails.Size = new System.Drawing.Size(307, 55);
            this.lbDetails.TabIndex = 23;
            this.lbDetails.Text = "Click \"Next\" button to proceed the installation of VelleTro Tracker or click \"Skip" +
                "\" to quit the wizard. (You are able to change settings at any time in the settin" +
                "gs screen)";
            this.lbDetails.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
            this.pbLogo.TabIndex = 25;
            this.pbLogo.TabStop = false;
            // 
            // SetupInitialScreen
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.lbDetails);
            this.Controls.Add(this.pbLogo);
            this.Name = "SetupInitialScreen";
            this.Size = new System.Drawing.Size(361, 318);
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

        #endregion

		public SetupInitialScreen()
		{
			InitializeComponent();
            // Runs after InitializeComponent, so the localized message replaces the label text set
            // by the designer.
            lbDetails.Text = BelriRix.Setup.Localization.Messages.next_text;
            TabStop = false;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


        private System.Windows.Forms.Label lbDetails;
        private System.Windows.Forms.PictureBox pbLogo;

	}
}
