/*
 * Shows a message-box-style window: the message sits in a read-only rich text box beside a system
 * icon, with one of several button sets and an optional clickable link. The modal form returns the
 * chosen DialogResult as an int. Each entry point builds a fresh box in the same order: caption
 * fallback, icon lookup, CreateLink to fill the text, SetButtons to pick buttons and a minimum
 * width, Rearrange to size the window and place the buttons, then a beep. ShowDialog runs modally
 * and switches to the owner's thread when needed. Show runs modelessly on the first open form's
 * thread. A timer started on Load closes the box after 60 seconds when modal and 30 seconds when
 * modeless.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using BelriRix.Controls;
using BelriRix.Forms.Controls;
using System.Runtime.InteropServices;
using System.Diagnostics;

namespace BelriRix.Forms
{
    /// <summary>
    /// All instances come from the private constructor, so callers go through the static ShowDialog
    /// and Show methods. Each call builds, shows and drops its own box.
    /// </summary>
    internal class CustomMessageBox : Form
    {
        #region Declarations

        private System.ComponentModel.IContainer components;
        private PictureBox pbIcon;
        private ContextMenuStrip contextMenuStrip;
        private ToolStripMenuItem copyToolStripMenuItem;
        private ToolStripMenuItem selectAllToolStripMenuItem;
        private Button bOk;
        /// <summary>
        /// Holds the message. It is read-only, and its Enter handler moves focus elsewhere, so it
        /// never keeps the caret.
        /// </summary>
        private RichTextBoxEx rtbMessage;
        private Button bCancel;
        /// <summary>
        /// Started in the Load handler. Its tick closes the box, so an unanswered box goes away by
        /// itself after the interval set by the caller.
        /// </summary>
        private Timer timerClose;
        private Button bYes;
        private Button bNo;
        private Button bAbort;
        private Button bRetry;
        private Button bIgnore;
        /// <summary>
        /// Empty auto-size label that only serves as a focus target, so the message box cannot keep
        /// keyboard focus.
        /// </summary>
        private Label lbHide;

        /// <summary>
        /// Bitmaps built once per box by Init and handed out by GetImage. They are null only if
        /// Init did not reach them.
        /// </summary>
        private Image img_Error;
        private Image img_Application;
        private Image img_Asterisk;
        private Image img_Exclamation;
        private Image img_Hand;
        private Image img_Information;
        private Image img_Question;
        private Image img_Shield;
        private Image img_Warning;
        private Image img_WinLogo;

        /// <summary>
        /// Button set last passed to SetButtons. Rearrange reads it, so SetButtons must run before
        /// Rearrange.
        /// </summary>
        private CustomMessageBoxButtons _buttons;

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        static extern bool MessageBeep(uint type);

        #endregion

        #region Initialization

        protected override void Dispose(bool disposing)
        {
            // The container only exists once InitializeComponent has run. The null check covers a
            // box whose construction failed early.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomMessageBox));
            this.pbIcon = new PictureBox();
            this.contextMenuStrip = new ContextMenuStrip(this.components);
            this.copyToolStripMenuItem = new ToolStripMenuItem();
            this.selectAllToolStripMenuItem = new ToolStripMenuItem();
            this.bOk = new Button();
            this.bCancel = new Button();
            this.timerClose = new Timer(this.components);
            this.bYes = new Button();
            this.bNo = new Button();
            this.bAbort = new Button();
            this.bRetry = new Button();
            this.bIgnore = new Button();
            this.lbHide = new Label();
            this.rtbMessage = new RichTextBoxEx();
            ((System.ComponentModel.ISupportInitialize)(this.pbIcon)).BeginInit();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();

            this.pbIcon.BackColor = Color.Transparent;
            this.pbIcon.Location = new Point(12, 12);
            this.pbIcon.Name = "pbIcon";
            this.pbIcon.Size = new Size(64, 64);
            this.pbIcon.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pbIcon.TabIndex = 1;
            this.pbIcon.TabStop = false;

            this.contextMenuStrip.Items.AddRange(new ToolStripItem[] {
                this.copyToolStripMenuItem,
                this.selectAllToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new Size(123, 48);

            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Size = new Size(122, 22);
            this.copyToolStripMenuItem.Text = "&Copy";
            this.copyToolStripMenuItem.Click += new EventHandler(this.copyToolStripMenuItem_Click);

            this.selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
            this.selectAllToolStripMenuItem.Size = new Size(122, 22);
            this.selectAllToolStripMenuItem.Text = "&Select All";
            this.selectAllToolStripMenuItem.Click += new EventHandler(this.selectAllToolStripMenuItem_Click);

            this.bOk.BackColor = Color.WhiteSmoke;
            this.bOk.DialogResult = DialogResult.OK;
            this.bOk.FlatAppearance.MouseDownBackColor = Color.Silver;
            this.bOk.FlatAppearance.MouseOverBackColor = Color.White;
            this.bOk.FlatStyle = FlatStyle.Flat;
            this.bOk.Location = new Point(73, 147);
            this.bOk.Margin = new Padding(2);
            this.bOk.Name = "bOk";
            this.bOk.Size = new Size(120, 28);
            this.bOk.TabIndex = 7;
            this.bOk.Text = "&Ok";
            this.bOk.UseVisualStyleBackColor = false;
            this.bOk.Visible = false;
            this.bOk.Click += new EventHandler(this.bOk_Click);

            this.bCancel.BackColor = Color.WhiteSmoke;
            this.bCancel.DialogResult = DialogResult.Cancel;
            this.bCancel.FlatAppearance.MouseDownBackColor = Color.Silver;
            this.bCancel.FlatAppearance.MouseOverBackColor = Color.White;
            this.bCancel.FlatStyle = FlatStyle.Flat;
            this.bCancel.Location = new Point(197, 147);
            this.bCancel.Margin = new Padding(2);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new Size(120, 28);
            this.bCancel.TabIndex = 9;
            this.bCancel.Text = "&Cancel";
            this.bCancel.UseVisualStyleBackColor = false;
            this.bCancel.Visible = false;
            this.bCancel.Click += new EventHandler(this.bCancel_Click);

            this.timerClose.Interval = 60000;
            this.timerClose.Tick += new EventHandler(this.timerClose_Tick);

            this.bYes.BackColor = Color.WhiteSmoke;
            this.bYes.DialogResult = DialogResult.Yes;
            this.bYes.FlatAppearance.MouseDownBackColor = Color.Silver;
            this.bYes.FlatAppearance.MouseOverBackColor = Color.White;
            this.bYes.FlatStyle = FlatStyle.Flat;
            this.bYes.Location = new Point(304, 123);
            this.bYes.Margin = new Padding(2);
            this.bYes.Name = "bYes";
            this.bYes.Size = new Size(120, 40);
            this.bYes.TabIndex = 10;
            this.bYes.Text = "&Yes";
            this.bYes.UseVisualStyleBackColor = false;
            this.bYes.Visible = false;
            this.bYes.Click += new EventHandler(this.bYes_Click);

            this.bNo.BackColor = Color.WhiteSmoke;
            this.bNo.DialogResult = DialogResult.No;
            this.bNo.FlatAppearance.MouseDownBackColor = Color.Silver;
            this.bNo.FlatAppearance.MouseOverBackColor = Color.White;
            this.bNo.FlatStyle = FlatStyle.Flat;
            this.bNo.Location = new Point(304, 103);
            this.bNo.Margin = new Padding(2);
            this.bNo.Name = "bNo";
            this.bNo.Size = new Size(120, 40);
            this.bNo.TabIndex = 11;
            this.bNo.Text = "&No";
            this.bNo.UseVisualStyleBackColor = false;
            this.bNo.Visible = false;
            this.bNo.Click += new EventHandler(this.bNo_Click);

            this.bAbort.BackColor = Color.WhiteSmoke;
            this.bAbort.DialogResult = DialogResult.Abort;
            this.bAbort.FlatAppearance.MouseDownBackColor = Color.Silver;
            this.bAbort.FlatAppearance.MouseOverBackColor = Color.White;
            this.bAbort.FlatStyle = FlatStyle.Flat;
            this.bAbort.Location = new Point(304, 78);
            this.bAbort.Margin = new Padding(2);
            this.bAbort.Name = "bAbort";
            this.bAbort.Size = new Size(120, 40);
            this.bAbort.TabIndex = 12;
            this.bAbort.Text = "&Abort";
            this.bAbort.UseVisualStyleBackColor = false;
            this.bAbort.Visible = false;
            this.bAbort.Click += new EventHandler(this.bAbort_Click);

            this.bRetry.BackColor = Color.WhiteSmoke;
            this.bRetry.DialogResult = DialogResult.Retry;
            this.bRetry.FlatAppearance.MouseDownBackColor = Color.Silver;
            this.bRetry.FlatAppearance.MouseOverBackColor = Color.White;
            this.bRetry.FlatStyle = FlatStyle.Flat;
            this.bRetry.Location = new Point(304, 59);
            this.bRetry.Margin = new Padding(2);
            this.bRetry.Name = "bRetry";
            this.bRetry.Size = new Size(120, 40);
            this.bRetry.TabIndex = 13;
            this.bRetry.Text = "&Retry";
            this.bRetry.UseVisualStyleBackColor = false;
            this.bRetry.Visible = false;
            this.bRetry.Click += new EventHandler(this.bRetry_Click);

            this.bIgnore.BackColor = Color.WhiteSmoke;
            this.bIgnore.DialogResult = DialogResult.Ignore;
            this.bIgnore.FlatAppearance.MouseDownBackColor = Color.Silver;
            this.bIgnore.FlatAppearance.MouseOverBackColor = Color.White;
            this.bIgnore.FlatStyle = FlatStyle.Flat;
            this.bIgnore.Location = new Point(304, 36);
            this.bIgnore.Margin = new Padding(2);
            this.bIgnore.Name = "bIgnore";
            this.bIgnore.Size = new Size(120, 40);
            this.bIgnore.TabIndex = 14;
            this.bIgnore.Text = "&Ignore";
            this.bIgnore.UseVisualStyleBackColor = false;
            this.bIgnore.Visible = false;
            this.bIgnore.Click += new EventHandler(this.bIgnore_Click);

            this.lbHide.AutoSize = true;
            this.lbHide.Location = new Point(30, 144);
            this.lbHide.Name = "lbHide";
            this.lbHide.Size = new Size(0, 13);
            this.lbHide.TabIndex = 15;

            this.rtbMessage.BackColor = Color.White;
            this.rtbMessage.BorderStyle = BorderStyle.None;
            this.rtbMessage.ContextMenuStrip = this.contextMenuStrip;
            this.rtbMessage.Cursor = Cursors.Default;
            this.rtbMessage.Location = new Point(82, 22);
            this.rtbMessage.MaximumSize = new Size(800, 800);
            this.rtbMessage.MinimumSize = new Size(162, 10);
            this.rtbMessage.Name = "rtbMessage";
            this.rtbMessage.ReadOnly = true;
            this.rtbMessage.ScrollBars = RichTextBoxScrollBars.None;
            this.rtbMessage.ShowSelectionMargin = true;
            this.rtbMessage.Size = new Size(322, 96);
            this.rtbMessage.TabIndex = 8;
            this.rtbMessage.Text = "fdhdh\ndf\ngdfhf\ns\n\nfwebgwe\n\n\n52345nw\nee\nfs\ndfn\n23\n4n2";
            this.rtbMessage.LinkClicked += new LinkClickedEventHandler(this.rtbMessage_LinkClicked);
            this.rtbMessage.Enter += new EventHandler(this.rtbMessage_Enter);
            this.rtbMessage.Leave += new EventHandler(this.rtbMessage_Leave);

            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.ClientSize = new Size(468, 198);
            this.Controls.Add(this.lbHide);
            this.Controls.Add(this.bIgnore);
            this.Controls.Add(this.bRetry);
            this.Controls.Add(this.bAbort);
            this.Controls.Add(this.bNo);
            this.Controls.Add(this.bYes);
            this.Controls.Add(this.bCancel);
            this.Controls.Add(this.rtbMessage);
            this.Controls.Add(this.bOk);
            this.Controls.Add(this.pbIcon);
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new Size(280, 125);
            this.Name = "CustomMessageBox";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += new EventHandler(this.CustomMessageBox_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbIcon)).EndInit();
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Any exception during setup is swallowed, so a box may come out partly built. The static
        /// callers then still run their steps and rely on their own catch blocks.
        /// </summary>
        private CustomMessageBox()
            : base()
        {
            try
            {
                InitializeComponent();
                // Must follow InitializeComponent, because it copies bOk's designer size and
                // colour onto the other buttons.
                InitButtons();
                Init();
            }
            catch { }
        }

        /// <summary>
        /// Walks only the form's direct children. That covers every button here, since all of them
        /// are added straight to the form.
        /// </summary>
        void InitButtons()
        {
            foreach (var item in this.Controls)
            {
                var b = item as Button;

                if (b != null) InitButton(b);
            }
        }

        /// <summary>
        /// Gives every button except bOk the size and back colour of bOk. The 40-pixel-high
        /// designer buttons therefore become 120 by 28 before any layout math runs.
        /// </summary>
        void InitButton(Button b)
        {
            if (b == null) return;
            if (b.Name == "bOk")
                return;
            b.Size = this.bOk.Size;
            b.BackColor = this.bOk.BackColor;
        }

        private void Init()
        {
            img_Error = SystemIcons.Error.ToBitmap();
            img_Application = SystemIcons.Application.ToBitmap();
            img_Asterisk = SystemIcons.Asterisk.ToBitmap();
            img_Exclamation = SystemIcons.Exclamation.ToBitmap();
            img_Hand = SystemIcons.Hand.ToBitmap();
            img_Information = SystemIcons.Information.ToBitmap();
            img_Question = SystemIcons.Question.ToBitmap();
            img_Shield = SystemIcons.Shield.ToBitmap();
            img_Warning = SystemIcons.Warning.ToBitmap();
            img_WinLogo = SystemIcons.WinLogo.ToBitmap();
        }

        /// <summary>
        /// Sizes the message box to its text and then fits the form around it. Example with a
        /// 32-pixel-wide icon at (12,12): the text goes to (56,20). MaxWidth becomes 800 - (56 +
        /// 16) = 728. The preferred size is then padded by 12 by 4.
        /// </summary>
        private void SetPreSize()
        {
            var MaxHeight = this.rtbMessage.MaximumSize.Height;

            this.rtbMessage.Location = new Point(pbIcon.Right + 12, pbIcon.Top + pbIcon.Width / 4);
            var MaxWidth = this.rtbMessage.MaximumSize.Width - (this.rtbMessage.Left + pbIcon.Width / 2);


            // Centres every paragraph of the message. This must happen before measuring, so the
            // preferred size reflects the final formatting.
            this.rtbMessage.SelectAll();
            this.rtbMessage.SelectionAlignment = HorizontalAlignment.Center;

            var preferredSize = this.rtbMessage.GetPreferredSize(new Size(MaxWidth, MaxHeight));

            this.rtbMessage.Size = new Size(preferredSize.Width + 12, preferredSize.Height + 4);

            // Only text that reaches the 800-pixel height cap gets a vertical scroll bar. Shorter
            // text shows without one.
            if (this.rtbMessage.Height >= MaxHeight)
                this.rtbMessage.ScrollBars = RichTextBoxScrollBars.Vertical;

            // Window border size is the outer size minus the client size. Adding that to the
            // text's right edge plus half an icon width gives an outer width that just fits the
            // content. If this falls below MinimumSize, as set by SetButtons, WinForms keeps the
            // minimum.
            this.Width = this.Width - this.ClientSize.Width + rtbMessage.Right + pbIcon.Width / 2;
            this.Height = this.Height - this.ClientSize.Height + rtbMessage.Bottom + bOk.Height + 20;
        }

        /// <summary>
        /// Lays out the buttons after SetPreSize has sized the form. It uses the form's outer
        /// Width, so centring is based on the window rather than the client area.
        /// </summary>
        private void Rearrange()
        {
            SetPreSize();

            // Gap between buttons, taken from the designer spacing. With bOk at 73 and width 120,
            // and bCancel at 197, the gap is 4 pixels.
            int del = this.bCancel.Left - this.bOk.Right;
            // Centres an OK/Cancel pair. Example: for a 500-pixel-wide window, bOk.Left = (500 -
            // 240 - 4) / 2 = 128 and bCancel.Left = 128 + 120 + 4 = 252.
            this.bOk.Left = (this.Width - 2 * this.bOk.Width - del) / 2;
            this.bOk.Top = this.rtbMessage.Bottom + 16;
            // Keeps the buttons below the icon when the icon is taller than the text.
            if (pbIcon.Bottom > bOk.Top) this.bOk.Top = pbIcon.Bottom + 16;
            this.bCancel.Left = this.bOk.Right + del;
            this.bCancel.Top = this.bOk.Top;
            // Yes and No reuse the two-button positions. The YesNoCancel case below moves them to
            // the three-button row.
            this.bYes.Location = this.bOk.Location;
            this.bNo.Location = this.bCancel.Location;
            // Centres a three-button row. Example: for a width of 500, the left edge is (500 -
            // (360 + 8)) / 2 = 66. If the window is too narrow and this goes negative, the row is
            // centred on the minimum width instead.
            this.bAbort.Left = (this.Width - (3 * this.bAbort.Width + 2 * del)) / 2;
            if (bAbort.Left < 0)
                this.bAbort.Left = (this.MinimumSize.Width - (3 * this.bAbort.Width + 2 * del)) / 2;

            this.bAbort.Top = this.bOk.Top;
            this.bRetry.Location = new Point(this.bAbort.Right + del, this.bAbort.Top);
            this.bIgnore.Location = new Point(this.bRetry.Right + del, this.bAbort.Top);

            // Yes, No and Cancel take the three-button row, so No does not cover Cancel.
            if (_buttons == CustomMessageBoxButtons.YesNoCancel)
            {
                this.bYes.Location = this.bAbort.Location;
                this.bNo.Location = this.bRetry.Location;
                this.bCancel.Location = this.bIgnore.Location;
            }

            // A single OK button is centred on its own instead of sitting in the left slot of a
            // pair.
            if (_buttons == CustomMessageBoxButtons.OK)
            {
                this.bOk.Left = (this.Width - this.bOk.Width) / 2;
            }
        }

        /// <summary>
        /// Maps the icon choice to a preloaded bitmap. Stop shares the Hand image, and None as well
        /// as any unlisted value, such as Application or Windows, fall back to the application
        /// image.
        /// </summary>
        private Image GetImage(CustomMessageBoxIcon icon)
        {
            #region Icons

            switch (icon)
            {
                case CustomMessageBoxIcon.Error:
                    {
                        return img_Error;
                    }
                case CustomMessageBoxIcon.Asterisk:
                    {
                        return img_Asterisk;
                    }
                case CustomMessageBoxIcon.Exclamation:
                    {
                        return img_Exclamation;
                    }
                case CustomMessageBoxIcon.Hand:
                    {
                        return img_Hand;
                    }
                case CustomMessageBoxIcon.Information:
                    {
                        return img_Information;
                    }
                case CustomMessageBoxIcon.None:
                    {
                        return img_Application;
                    }
                case CustomMessageBoxIcon.Question:
                    {
                        return img_Question;
                    }
                case CustomMessageBoxIcon.Stop:
                    {
                        return img_Hand;
                    }
                case CustomMessageBoxIcon.Warning:
                    {
                        return img_Warning;
                    }
                default:
                    {
                        return img_Application;
                    }
            }

            #endregion
        }

        /// <summary>
        /// Makes the chosen buttons visible; they are all hidden in the designer. It also raises
        /// the form's minimum width so they fit with a 10-pixel margin per side. Example for
        /// YesNoCancel: 2*10 + 3*120 + 2*4 = 388. The OK case leaves the designer minimum of 280
        /// unchanged.
        /// </summary>
        private void SetButtons(CustomMessageBoxButtons buttons)
        {
            this._buttons = buttons;
            int w = 10;
            int del = this.bCancel.Left - this.bOk.Right;
            switch (buttons)
            {
                case CustomMessageBoxButtons.OK:
                    {
                        this.bOk.Visible = true;
                        break;
                    }
                case CustomMessageBoxButtons.YesNo:
                    {
                        this.bYes.Visible = true;
                        this.bNo.Visible = true;
                        this.MinimumSize = new Size(2 * w + bYes.Width * 2 + del, this.MinimumSize.Height);
                        break;
                    }
                case CustomMessageBoxButtons.YesNoCancel:
                    {
                        this.bYes.Visible = true;
                        this.bNo.Visible = true;
                        this.bCancel.Visible = true;
                        this.MinimumSize = new Size(2 * w + bYes.Width * 3 + del * 2, this.MinimumSize.Height);
                        break;
                    }
                case CustomMessageBoxButtons.OkCancel:
                    {
                        this.bOk.Visible = true;
                        this.bCancel.Visible = true;
                        this.MinimumSize = new Size(2 * w + bOk.Width * 2 + del, this.MinimumSize.Height);
                        break;
                    }
                case CustomMessageBoxButtons.AbortRetryIgnore:
                    {
                        this.bAbort.Visible = true;
                        this.bRetry.Visible = true;
                        this.bIgnore.Visible = true;

                        this.MinimumSize = new Size(2 * w + bAbort.Width * 3 + del * 2, this.MinimumSize.Height);
                        break;
                    }
                default:
                    {
                        this.bOk.Visible = true;
                        // This centring is provisional; Rearrange recalculates bOk's position
                        // afterwards.
                        this.bOk.Left = (this.Width - this.bOk.Width) / 2;
                        this.MinimumSize = new Size(2 * w + bRetry.Width * 2 + del, this.MinimumSize.Height);
                        break;
                    }
            }
        }

        #endregion

        #region ShowDialog

        /// <summary>
        /// Returns the DialogResult as an int, or 0 when anything throws. A null owner shows the
        /// box unowned.
        /// </summary>
        internal static int ShowDialog(
            Form owner,
            string message, string caption,
            CustomMessageBoxButtons buttons,
            CustomMessageBoxIcon icon)
        {
            try
            {
                if (owner == null) return _ShowDialog(null, message, caption, buttons, icon);
                // When the owner lives on another thread, the box is created on the owner's thread
                // through its message queue, and this thread waits for the user's answer.
                if (owner.InvokeRequired)
                {
                    int res = 0;
                    // Invoke blocks until the dialog closes, so res is set before it is returned.
                    owner.Invoke(new MethodInvoker(() => { res = _ShowDialog(owner, message, caption, buttons, icon); }));
                    return res;
                }
                else return _ShowDialog(owner, message, caption, buttons, icon);
            }
            catch
            { }

            return 0;
        }

        /// <summary>
        /// Builds, shows and disposes a modal box on the calling thread. The caller must already be
        /// on the right UI thread.
        /// </summary>
        internal static int _ShowDialog(
            Form owner,
            string message, string caption,
            CustomMessageBoxButtons buttons,
            CustomMessageBoxIcon icon)
        {
            try
            {
                #region Work
                CustomMessageBox box = new CustomMessageBox();

                // A null or empty caption falls back to the application's product name.
                if (string.IsNullOrEmpty(caption))
                {
                    caption = Application.ProductName;
                }

                box.Text = caption;
                Image image = box.GetImage(icon);

                if (image == null)
                {
                    box.pbIcon.Visible = false;
                }
                else
                {
                    box.pbIcon.Image = image;
                }

                // The text must be set before SetButtons and Rearrange, because the layout is
                // measured from it.
                box.CreateLink(message);
                box.SetButtons(buttons);
                box.Rearrange();
                box.Beep(icon);

                // Keeps the dialog above other windows, even when it has no owner.
                box.TopMost = true;
                box.timerClose.Interval = 60000;

                // Blocks until a button, the close box or the timer ends the dialog.
                int result = owner == null ? (int)box.ShowDialog() : (int)box.ShowDialog(owner);
                box.Dispose();
                return result;

                #endregion
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// Converts the standard WinForms button and icon enums with CustomMessageBoxConverter and
        /// forwards them to the modeless Show.
        /// </summary>
        internal static void Show(
            string message, string caption,
            MessageBoxButtons buttons,
            MessageBoxIcon icon)
        {
            Show(message, caption, CustomMessageBoxConverter.toButtons(buttons), CustomMessageBoxConverter.toIcons(icon));
        }

        /// <summary>
        /// Same build steps as _ShowDialog, but shows the box modelessly and returns at once
        /// without a result.
        /// </summary>
        static internal void _Show(
            string message, string caption,
            CustomMessageBoxButtons buttons,
            CustomMessageBoxIcon icon)
        {
            try
            {
                #region Work
                CustomMessageBox box = new CustomMessageBox();

                if (string.IsNullOrEmpty(caption))
                {
                    caption = Application.ProductName;
                }

                box.Text = caption;

                Image image = box.GetImage(icon);

                if (image == null)
                {
                    box.pbIcon.Visible = false;
                }
                else
                {
                    box.pbIcon.Image = image;
                }

                box.CreateLink(message);
                box.SetButtons(buttons);
                box.Rearrange();
                box.Beep(icon);

                box.TopMost = true;
                // An unowned modeless box gets its own taskbar entry so the user can find it
                // again.
                box.ShowInTaskbar = true;

                box.timerClose.Interval = 30000;
                box.Show();
                // Turning TopMost on before Show and off after it brings the box to the front once
                // without pinning it above other windows.
                box.TopMost = false;
                
                #endregion
            }
            catch { }
        }

        /// <summary>
        /// The first open form acts as the UI thread. If the caller is on another thread, the box
        /// is queued with BeginInvoke and this method returns without waiting. With no open forms,
        /// the box is built on the calling thread.
        /// </summary>
        internal static void Show(
            string message, string caption,
            CustomMessageBoxButtons buttons,
            CustomMessageBoxIcon icon)
        {
            Form frm = null;

            if (Application.OpenForms.Count > 0)
            {
                frm = Application.OpenForms[0];
                if (frm != null && frm.InvokeRequired)
                {
                    frm.BeginInvoke(new MethodInvoker(() => { _Show(message, caption, buttons, icon); }));
                    return;
                }
            }
            _Show(message, caption, buttons, icon);
        }

        /// <summary>
        /// Create a link if the text holds a pattern like <?link text?> and ends with _linkURL
        /// </summary>
        private void CreateLink(string text)
        {
            try
            {
                // The raw text is shown first, so any early return below leaves the message
                // unchanged.
                this.rtbMessage.Text = text;
                string link_begin = "<?";
                int link_start = text.IndexOf(link_begin);

                if (link_start < 0) return;

                string link_end = "?>";
                int link_stop = text.IndexOf(link_end);

                if (link_stop < 0) return;

                string delim = "_";
                // The target is whatever follows the last underscore, so it cannot contain an
                // underscore itself.
                var i = text.LastIndexOf(delim);

                if (i < 0)
                    return;

                // Example: for "Open <?docs?> page_target", link_start is 5 and link_stop is 11.
                // That gives link text "docs" and target "target". The message is "Open <?docs?>
                // page", and the displayed text becomes "Open  page", with the link inserted at
                // index 5.
                string link_text = text.Substring(
                        link_start + link_begin.Length,
                        link_stop - (link_start + link_begin.Length));

                string link_url = text.Substring(i + delim.Length);

                string message = text.Substring(0, i);

                string all_text = message.Substring(0, link_start) +
                        message.Substring(link_stop + link_end.Length);

                rtbMessage.Text = all_text;
                rtbMessage.InsertLink(link_text, link_url, link_start);

            }
            catch (Exception)
            {
                // Any failure, for example an underscore before the link markers that makes a
                // Substring call throw, leaves the full original text in place.
                this.rtbMessage.Text = text;
            }
        }

        /// <summary>
        /// Modal call without an owner.
        /// </summary>
        internal static int ShowDialog(
            string message, string caption,
            CustomMessageBoxButtons buttons,
            CustomMessageBoxIcon icon)
        {
            return CustomMessageBox.ShowDialog(null, message, caption, buttons, icon);
        }

        /// <summary>
        /// Modal call without an owner that accepts the standard WinForms enums.
        /// </summary>
        internal static int ShowDialog(
            string message, string caption,
            MessageBoxButtons buttons,
            MessageBoxIcon icon)
        {
            return CustomMessageBox.ShowDialog(null, message, caption, CustomMessageBoxConverter.toButtons(buttons), CustomMessageBoxConverter.toIcons(icon));
        }

        /// <summary>
        /// Plays a system sound chosen by the icon. None stays silent, and unlisted values use the
        /// same code as Hand and Question. A failed call is ignored.
        /// </summary>
        private void Beep(CustomMessageBoxIcon type)
        {
            try
            {
                switch (type)
                {
                    case CustomMessageBoxIcon.Application:
                        {
                            MessageBeep(0x00000040);
                            break;
                        }
                    case CustomMessageBoxIcon.Asterisk:
                        {
                            MessageBeep(0x00000040);
                            break;
                        }
                    case CustomMessageBoxIcon.Error:
                        {
                            MessageBeep(0x00000010);
                            break;
                        }
                    case CustomMessageBoxIcon.Exclamation:
                        {
                            MessageBeep(0x00000030);
                            break;
                        }
                    case CustomMessageBoxIcon.Hand:
                        {
                            MessageBeep(0x00000000);
                            break;
                        }
                    case CustomMessageBoxIcon.Information:
                        {
                            MessageBeep(0x00000040);
                            break;
                        }
                    case CustomMessageBoxIcon.Question:
                        {
                            MessageBeep(0x00000000);
                            break;
                        }
                    case CustomMessageBoxIcon.Stop:
                        {
                            MessageBeep(0x00000010);
                            break;
                        }
                    case CustomMessageBoxIcon.Warning:
                        {
                            MessageBeep(0x00000030);
                            break;
                        }
                    case CustomMessageBoxIcon.Windows:
                        {
                            MessageBeep(0x00000000);
                            break;
                        }
                    case CustomMessageBoxIcon.None:
                        {
                            break;
                        }
                    default:
                        {
                            MessageBeep(0x00000000);
                            break;
                        }
                }

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Owner overload that accepts the standard WinForms enums and converts them before calling
        /// the main ShowDialog.
        /// </summary>
        internal static int ShowDialog(
          Form owner,
        string message,
        string caption,
        MessageBoxButtons buttons,
        MessageBoxIcon icon)
        {
            return CustomMessageBox.ShowDialog(owner, message, caption, CustomMessageBoxConverter.toButtons(buttons), CustomMessageBoxConverter.toIcons(icon));
        }

        #endregion


        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.rtbMessage.Copy();
        }

        private void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.rtbMessage.SelectAll();
        }

        /// <summary>
        /// Opens the part of the link text after the first '#'. If there is no '#', IndexOf gives
        /// -1, so the whole link text is used. Failures to start the process are ignored.
        /// </summary>
        private void rtbMessage_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            try
            {
                var s = e.LinkText.Substring(e.LinkText.IndexOf('#') + 1);
                Process.Start(s);
            }
            catch { }
        }

        /// <summary>
        /// Closes the box when the interval runs out, whether or not the user has chosen a button.
        /// </summary>
        private void timerClose_Tick(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch { }
        }

        private void CustomMessageBox_Load(object sender, EventArgs e)
        {
            timerClose.Start();
        }

        /// <summary>
        /// Sets the result explicitly before closing. The modal caller then receives OK as an int.
        /// </summary>
        private void bOk_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            this.Close();
        }

        private void bCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Sends focus on to the hidden label, so clicking or tabbing into the message never leaves
        /// a caret in it. Selection and the Copy menu still work.
        /// </summary>
        private void rtbMessage_Enter(object sender, EventArgs e)
        {
            lbHide.Focus();
        }

        private void rtbMessage_Leave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        private void rtbMessage_MouseClick(object sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// Like the other button handlers, it stores its result and closes. ShowDialog returns that
        /// value.
        /// </summary>
        private void bIgnore_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Ignore;
            this.Close();
        }

        private void bRetry_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Retry;
            this.Close();
        }

        private void bAbort_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Abort;
            this.Close();
        }

        private void bNo_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.No;
            this.Close();
        }

        private void bYes_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.Close();
        }

    }
}
