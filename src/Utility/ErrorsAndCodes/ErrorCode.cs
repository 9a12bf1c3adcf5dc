/*
 * Pairs a numeric error code with a message, optional extra text and an optional exception, and
 * formats them in ToString. The constructors that take Codes look the message up in the Errors
 * resources under the enum member's name. The ErrorResponse constructor instead copies the code
 * and message from the response's first entry. Each instance stores its own showCode flag, which
 * decides whether ToString prints the code line.
 */
using System;
using System.Text;
using BelriRix.JSONMessages;

namespace BelriRix.Utility.ErrorsAndCodes
{
    public class ErrorCode
    {
        #region Properties

        public String Message { get; private set; }
        public String AdditionalMessage { get; private set; }
        public Int32 iCode { get; private set; }
        /// <summary>
        /// Casts iCode back on every read; C# allows a number with no named Codes member, and the
        /// cast keeps that number unchanged.
        /// </summary>
        public Codes Code { get { return (Codes)iCode; } }
        public Exception Exception { get; private set; }

        #endregion

        private bool ShowCode = true;

        #region Constructors

        public ErrorCode(Codes code, Exception ex, bool showCode = true)
        {
            iCode = (Int32)code;
            Message = GetMessage(code);
            Exception = ex;
            ShowCode = showCode;
        }

        /// <summary>
        /// The cast is needed because a bare null would match both the Exception and the String
        /// constructors and would not compile. This overload leaves Exception and AdditionalMessage
        /// null.
        /// </summary>
        public ErrorCode(Codes code, bool showCode = true) : this(code, (Exception)null, showCode)
        {
        }

        /// <summary>
        /// Keeps the caller's text apart from the resource message, and ToString joins the two with
        /// a newline. Exception stays null.
        /// </summary>
        public ErrorCode(Codes code, String message, bool showCode = true)
        {
            iCode = (Int32)code;
            Message = GetMessage(code);
            AdditionalMessage = message;
            ShowCode = showCode;
        }

        public ErrorCode(ErrorResponse response, bool showCode = true)
        {
            if (response != null)
            {
                // Only the first entry of msgs is read, and the code and text come from the
                // response rather than the Errors resources. AdditionalMessage and Exception stay
                // null.
                iCode = response.msgs.First.icode;
                Message = response.msgs.First.msg;
                ShowCode = showCode;
            }
            else
            {
                throw new ArgumentNullException("ErrorCode -> response", "Null error response passed");
            }
        }

        #endregion

        #region Private methods

        private String GetMessage(Codes code)
        {
            String result = "";
            try
            {
                // The key is the member name from code.ToString(). GetString returns null for a
                // missing key, and a thrown error leaves the result empty. ToString treats both
                // cases as an empty Message.
                result = Errors.ResourceManager.GetString(code.ToString());
            }
            catch (Exception ex)
            {
                Notifier.DebugError(ex);
            }

            return result;
        }

        #endregion

        /// <summary>
        /// The output is "Code:" (if shown), then "Message:", then the exception (if any). Message
        /// and AdditionalMessage are joined by a newline, and an empty Message falls back to
        /// AdditionalMessage alone. Message itself is left as it is, so every call gives the same
        /// text.
        /// </summary>
        public override string ToString()
        {
            // This writes back to the property, so after the first call AdditionalMessage reads as
            // an empty string rather than null.
            if (string.IsNullOrEmpty(AdditionalMessage))
                AdditionalMessage = "";
            String message = Message;
            if (Exception != null)
            {
                if (ShowCode)
                {
                    if (string.IsNullOrEmpty(Message))
                        return string.Format("Code: {0}\nMessage: {1}\n{2}", iCode, AdditionalMessage, Exception);
                    else
                    {
                        if (!string.IsNullOrEmpty(AdditionalMessage))
                            message = Message + '\n' + AdditionalMessage;
                        // The exception is formatted with its own ToString, which puts its type,
                        // message and stack trace after the text.
                        return string.Format("Code: {0}\nMessage: {1}\n{2}", iCode, message, Exception);
                    }
                }
                else
                {
                    if (string.IsNullOrEmpty(Message))
                        return string.Format("Message: {0}\n{1}", AdditionalMessage, Exception);
                    else
                    {
                        if (!string.IsNullOrEmpty(AdditionalMessage))
                            message = Message + '\n' + AdditionalMessage;
                        return string.Format("Message: {0}\n{1}", message, Exception);
                    }
                }
            }
            else
            {
                if (ShowCode)
                {
                    if (string.IsNullOrEmpty(Message))
                        return string.Format("Code: {0}\nMessage: {1}", iCode, AdditionalMessage);
                    else
                    {
                        // Example: with iCode 5, Message Timeout, AdditionalMessage retry and no
                        // exception, the result is "Code: 5\nMessage: Timeout\nretry". With
                        // Message empty, it is "Code: 5\nMessage: retry".
                        if (!string.IsNullOrEmpty(AdditionalMessage))
                            message = Message + '\n' + AdditionalMessage;
                        return string.Format("Code: {0}\nMessage: {1}", iCode, message);
                    }
                }
                else
                {
                    if (string.IsNullOrEmpty(Message))
                        return string.Format("Message: {0}", AdditionalMessage);
                    else
                    {
                        if (!string.IsNullOrEmpty(AdditionalMessage))
                            message = Message + '\n' + AdditionalMessage;
                        return string.Format("Message: {0}", message);
                    }
                }
            }
        }
    }
}
