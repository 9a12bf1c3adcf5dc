using System;

namespace BelriRix.Utility.CustomEvents
{
    /// <summary>
    /// Carries the outcome of a finished operation, such as a connection test.
    /// </summary>
    public class ResultEventArgs : EventArgs
    {
        public bool Result { get; private set; }

        public ResultEventArgs(bool result)
        {
            Result = result;
        }
    }
}
