using System.Collections.Generic;

namespace BelriRix.JSONMessages
{
    public class ErrorMessages : List<ErrorMessage>
    {
        public ErrorMessages()
        {
        }

        public ErrorMessages(ErrorMessages messages) : base(messages)
        {
        }

        /// <summary>
        /// The first message, or null when there is none.
        /// </summary>
        public ErrorMessage First
        {
            get { return Count > 0 ? this[0] : null; }
        }
    }
}
