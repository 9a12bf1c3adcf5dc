using System;
using System.Windows.Forms;
using BelriRix.Forms;
using BelriRix.Forms.Controls;
using BelriRix.Utility.ErrorsAndCodes;

namespace BelriRix.Utility
{
    /// <summary>
    /// Tells the user about errors, warnings and news through CustomMessageBox. The *Dialog
    /// methods wait for the user (modal), the *Free methods do not (modeless). Errors and warnings
    /// are also written to the log.
    /// </summary>
    public static class Notifier
    {
        #region Dialogs

        public static void ErrorDialog(ErrorCode erc, string caption = null, Form owner = null)
        {
            ErrorDialog(erc.ToString(), caption, owner);
        }

        public static void ErrorDialog(Exception ex, string caption = null, Form owner = null)
        {
            ErrorDialog(new ErrorCode(Codes.ERRCODE_DEFAULT, ex), caption, owner);
        }

        public static void ErrorDialog(Codes code, string caption = null, Form owner = null)
        {
            ErrorDialog(new ErrorCode(code), caption, owner);
        }

        public static void ErrorDialog(string message, string caption = null, Form owner = null)
        {
            Logger.Add(message, caption);
            CustomMessageBox.ShowDialog(UIOwner(owner), message, caption, CustomMessageBoxButtons.OK, CustomMessageBoxIcon.Error);
        }

        public static void WarnDialog(string message, string caption = null, Form owner = null)
        {
            Logger.Add(message, caption);
            CustomMessageBox.ShowDialog(UIOwner(owner), message, caption, CustomMessageBoxButtons.OK, CustomMessageBoxIcon.Warning);
        }

        #endregion

        #region Free notes

        public static void NotifyFree(string message, string title = null)
        {
            CustomMessageBox.Show(message, title, CustomMessageBoxButtons.OK, CustomMessageBoxIcon.Information);
        }

        /// <summary>
        /// A modeless box has no owner; the parameter matches the dialogs.
        /// </summary>
        public static void ErrorFree(ErrorCode erc, string caption = null, Form owner = null)
        {
            Logger.Add(erc.ToString(), caption);
            CustomMessageBox.Show(erc.ToString(), caption, CustomMessageBoxButtons.OK, CustomMessageBoxIcon.Error);
        }

        #endregion

        #region Silent errors

        /// <summary>
        /// For failures the user need not see. Written to standard error, never through Logger,
        /// because Logger's own failures end up here.
        /// </summary>
        public static void DebugError(Exception ex, string caption = null, Form owner = null)
        {
            Console.Error.WriteLine("{0}: {1}", string.IsNullOrEmpty(caption) ? "DebugError" : caption, ex);
        }

        public static void JustError(Exception ex)
        {
            DebugError(ex, "Error");
        }

        #endregion

        /// <summary>
        /// A box asked for on a worker thread is handed to the UI thread's first form, as
        /// CustomMessageBox.Show does for modeless boxes.
        /// </summary>
        private static Form UIOwner(Form owner)
        {
            if (owner == null && Application.OpenForms.Count > 0 && Application.OpenForms[0].InvokeRequired)
                return Application.OpenForms[0];
            return owner;
        }
    }
}
