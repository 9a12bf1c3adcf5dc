using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BelriRix.Setup
{
	/// <summary>
	/// Parent for setup screens
	/// </summary>
	public class SetupScreen : UserControl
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

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// SetupScreen
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.Transparent;
			this.DoubleBuffered = true;
			this.Name = "SetupScreen";
			this.ResumeLayout(false);

		}

		#endregion

		/// <summary>
		/// Base for wizard pages. SetupController shows one page at a time and calls Save on all of
		/// them.
		/// </summary>
		public SetupScreen()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Save this screen settings to settings
		/// </summary>
		public virtual void Save()
		{
		}

        /// <summary>
        /// Does nothing here. Pages override it to pick which of their own buttons acts as default.
        /// </summary>
        public virtual void SetDefaultButton(bool _set)
        {
        }

	}
}
