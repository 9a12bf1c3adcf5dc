/*
 * Declares the button sets and icon kinds a custom message box can take, as two plain enums
 * numbered from zero in the order listed.
 */
using System.Windows.Forms;
using BelriRix.Properties;

namespace BelriRix.Forms.Controls
{
    public enum CustomMessageBoxButtons
    {
        AbortRetryIgnore,
        OK,
        OkCancel,
        RetryCancel,
        YesNo,
        YesNoCancel
    };

    public enum CustomMessageBoxIcon
    {
        None,
        Error,
        Exclamation,
        Warning,
        Hand,
        Stop,
        Application,
        Windows,
        Asterisk,
        Information,
        Question,
    };
}
