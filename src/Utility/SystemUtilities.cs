using System;
using System.Diagnostics;
using System.IO;

namespace BelriRix.Utility
{
    public static class SystemUtilities
    {
        /// <summary>
        /// Opens the address in the default browser. Where the system cannot open it, the failure
        /// is only logged.
        /// </summary>
        public static void GoToWebsite(string url)
        {
            try
            {
                Process.Start(url);
            }
            catch (Exception ex)
            {
                Notifier.DebugError(ex, url);
            }
        }

        /// <summary>
        /// Tells whether a file can be created in the folder, by writing and removing one.
        /// </summary>
        public static bool HasWriteAccessToFolder(string folder)
        {
            try
            {
                string probe = Path.Combine(folder, Path.GetRandomFileName());
                using (File.Create(probe)) { }
                File.Delete(probe);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
