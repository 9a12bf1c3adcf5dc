using System;

namespace BelriRix.Utility.Uploader
{
    /// <summary>
    /// Tells whether the upload that just ended reached the server and was accepted.
    /// </summary>
    public class UploadEventArgs : EventArgs
    {
        public bool Success { get; private set; }

        public UploadEventArgs(bool success)
        {
            Success = success;
        }
    }
}
