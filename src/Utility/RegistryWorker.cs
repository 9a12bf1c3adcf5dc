using System.Windows.Forms;
using Microsoft.Win32;

namespace BelriRix.Utility
{
    /// <summary>
    /// The program's entry under the current user's Run key, which starts it at log-in.
    /// </summary>
    public static class RegistryWorker
    {
        private const string runKey = @"Software\Microsoft\Windows\CurrentVersion\Run";

        public static bool GetStartup()
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(runKey))
            {
                return key != null && key.GetValue(Application.ProductName) != null;
            }
        }

        public static void SetStartup(bool start)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(runKey))
            {
                if (start)
                    key.SetValue(Application.ProductName, "\"" + Application.ExecutablePath + "\"");
                else
                    key.DeleteValue(Application.ProductName, false);
            }
        }
    }
}
