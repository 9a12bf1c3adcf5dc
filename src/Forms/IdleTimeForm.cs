using System;
using System.Windows.Forms;
using BelriRix.Utility;

namespace BelriRix.Forms
{
    /// <summary>
    /// Asks the user to label the time the device was idle
    /// </summary>
    public partial class IdleTimeForm : Form
    {
        #region Variables

        /// <summary>
        /// Start of idle period
        /// </summary>
        private DateTime start;
        /// <summary>
        /// End of idle period
        /// </summary>
        private DateTime end;
        /// <summary>
        /// Idle duration in seconds
        /// </summary>
        private int dur;
        /// <summary>
        /// Skip the next text change of the description box
        /// </summary>
        private bool skipTextChanged;
        /// <summary>
        /// Name of the chosen activity
        /// </summary>
        private string activityName = "";
        /// <summary>
        /// Placeholder text of the description box
        /// </summary>
        private string placeholderText = "... or enter a description";

        #endregion

        #region Constructors

        /// <summary>
        /// Private so that the dialog is only created through the overload that supplies the idle
        /// period.
        /// </summary>
        private IdleTimeForm()
        {
            InitializeComponent();
            // Replaces the designer text, so the placeholder shown always equals placeholderText,
            // which every placeholder check compares against.
            tbDescription.Text = placeholderText;
            // Focus changes clear and restore the placeholder, alongside the Enter, Leave and
            // click handlers wired in the designer.
            tbDescription.GotFocus += new EventHandler(tbDescription_GotFocus);
            tbDescription.LostFocus += new EventHandler(tbDescription_LostFocus);
        }

        /// <summary>
        /// Create idle time dialog
        /// </summary>
        /// <param name="duration">Idle duration in seconds</param>
        /// <param name="currentTime">End of idle period</param>
        public IdleTimeForm(int duration, DateTime currentTime) : this()
        {
            // The period is counted back from its end. For example, duration 311 with currentTime
            // 15:42:11 gives start 15:37:00.
            start = currentTime.AddSeconds(-duration);
            end = currentTime;
            dur = duration;
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Save idle period with the chosen description
        /// </summary>
        private void Record()
        {
            string description = "";
            // Lowercasing means the placeholder counts as "no text" in any letter case, as does an
            // empty box. In that case the chosen button's name, or "Idle", becomes the description.
            if (tbDescription.Text.ToLower() != placeholderText && !string.IsNullOrEmpty(tbDescription.Text))
            {
                description = tbDescription.Text;
            }
            else
            {
                if (string.IsNullOrEmpty(activityName))
                    activityName = "Idle";
                description = activityName;
            }
            // The entry is stored as pending, with start and end converted through DataConverter.
            TrackerDatabaseWorker.ManualLog(description, DataConverter.DateToString(start, true), DataConverter.DateToString(end, true), "Idle", "1", "", "", "PENDING");
            Close();
        }

        #endregion

        #region Events

        private void bRecord_Click(object sender, EventArgs e)
        {
            Record();
        }

        private void bNotNow_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Shared by the Meeting, Meal and Personal time buttons. The clicked button's caption
        /// becomes the activity name.
        /// </summary>
        private void bMeeting_Click(object sender, EventArgs e)
        {
            try
            {
                activityName = ((Control)sender).Text;
            }
            catch (Exception ex)
            {
                // If the caption can't be read, the name is left empty so Record falls back to
                // "Idle".
                activityName = "";
                Notifier.DebugError(ex);
            }
            Record();
        }

        private void IdleTimeForm_Load(object sender, EventArgs e)
        {
            try
            {
                lbIdleSinceTime.Text = string.Format("{0:HH:mm}", start);
                // For example, 3725 seconds gives 1 hour, then 62 minutes % 60 = 2, then 5
                // seconds, shown as "1h 2m 5s". Zero-valued leading units are dropped, so 311
                // seconds shows "5m 11s".
                int hours = Math.Abs(dur / 3600);
                int minutes = (int)Math.Abs(dur / 60d) % 60;
                int seconds = dur % 60;
                if (hours > 0)
                    lbDurationT.Text = string.Format("{0}h {1}m {2}s", hours, minutes, seconds);
                else if (minutes > 0)
                    lbDurationT.Text = string.Format("{0}m {1}s", minutes, seconds);
                else
                    lbDurationT.Text = string.Format("{0}s", seconds);
            }
            catch (Exception ex)
            {
                Notifier.DebugError(ex);
            }
        }

        private void tbDescription_TextChanged(object sender, EventArgs e)
        {
            // Clearing the placeholder raises TextChanged with empty text. Without this skip, that
            // empty text would put the placeholder straight back.
            if (skipTextChanged)
            {
                skipTextChanged = false;
                return;
            }
            // Deleting all typed text brings the placeholder back.
            if (string.IsNullOrEmpty(tbDescription.Text))
                tbDescription.Text = placeholderText;
        }

        private void tbDescription_GotFocus(object sender, EventArgs e)
        {
            if (tbDescription.Text.ToLower() == placeholderText)
            {
                // The flag must be set before Text is cleared, because the assignment raises
                // TextChanged synchronously.
                skipTextChanged = true;
                tbDescription.Text = "";
            }
        }

        private void tbDescription_LostFocus(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(tbDescription.Text))
                tbDescription.Text = placeholderText;
        }

        private void tbDescription_Click(object sender, EventArgs e)
        {
            if (tbDescription.Text.ToLower() == placeholderText)
            {
                skipTextChanged = true;
                tbDescription.Text = "";
            }
        }

        private void tbDescription_Enter(object sender, EventArgs e)
        {
            if (tbDescription.Text.ToLower() == placeholderText)
            {
                skipTextChanged = true;
                tbDescription.Text = "";
            }
        }

        private void tbDescription_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(tbDescription.Text))
                tbDescription.Text = placeholderText;
        }

        private void IdleTimeForm_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void IdleTimeForm_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void tbDescription_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter records the entry, the same as the Label It! button.
            if (e.KeyData == Keys.Return)
                bRecord_Click(this, new EventArgs());
        }

        private void tbDescription_MouseClick(object sender, MouseEventArgs e)
        {
            if (tbDescription.Text.ToLower() == placeholderText)
            {
                skipTextChanged = true;
                tbDescription.Text = "";
            }
        }

        #endregion
    }
}
