using System.Windows.Forms;

namespace BelriRix.Forms.Controls
{
    /// <summary>
    /// Turns the standard message box enums into the custom message box's own.
    /// </summary>
    public static class CustomMessageBoxConverter
    {
        public static CustomMessageBoxButtons toButtons(MessageBoxButtons buttons)
        {
            switch (buttons)
            {
                case MessageBoxButtons.OKCancel:
                    return CustomMessageBoxButtons.OkCancel;
                case MessageBoxButtons.AbortRetryIgnore:
                    return CustomMessageBoxButtons.AbortRetryIgnore;
                case MessageBoxButtons.YesNoCancel:
                    return CustomMessageBoxButtons.YesNoCancel;
                case MessageBoxButtons.YesNo:
                    return CustomMessageBoxButtons.YesNo;
                case MessageBoxButtons.RetryCancel:
                    return CustomMessageBoxButtons.RetryCancel;
                default:
                    return CustomMessageBoxButtons.OK;
            }
        }

        /// <summary>
        /// MessageBoxIcon gives Hand, Stop and Error one value, Exclamation and Warning another,
        /// Asterisk and Information a third; these map to Error, Warning and Information.
        /// </summary>
        public static CustomMessageBoxIcon toIcons(MessageBoxIcon icon)
        {
            switch (icon)
            {
                case MessageBoxIcon.Error:
                    return CustomMessageBoxIcon.Error;
                case MessageBoxIcon.Warning:
                    return CustomMessageBoxIcon.Warning;
                case MessageBoxIcon.Information:
                    return CustomMessageBoxIcon.Information;
                case MessageBoxIcon.Question:
                    return CustomMessageBoxIcon.Question;
                default:
                    return CustomMessageBoxIcon.None;
            }
        }
    }
}
