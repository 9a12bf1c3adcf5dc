using System;
using System.Globalization;

namespace BelriRix.Utility
{
    public sealed class DataConverter
    {
        /// <summary>
        /// Quoted literals keep the separators fixed no matter what the current culture uses. The
        /// UTC suffix is only text: it never converts the value by itself.
        /// </summary>
        public const string date_format_utc = "yyyy'-'MM'-'dd'T'HH':'mm':'ss' UTC'";
        public const string date_format = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'";

        public static string DateToString(DateTime dt, bool ToUniversalTime = true)
        {
            return DateToString(dt, date_format_utc, ToUniversalTime);
        }

        /// <summary>
        /// Returns null when formatting fails, for example on an invalid format string, so callers
        /// must check the result. The invariant culture keeps the Gregorian calendar whatever the
        /// user's culture is.
        /// </summary>
        public static string DateToString(DateTime dt, string format, bool ToUniversalTime = true)
        {
            try
            {
                if (ToUniversalTime == true)
                {
                    return dt.ToUniversalTime().ToString(format, CultureInfo.InvariantCulture);
                }

                return dt.ToString(format, CultureInfo.InvariantCulture);
            }
            catch
            {
            }

            return null;
        }

        public static string SimplifyForDB(string text)
        {
            try
            {
                if (string.IsNullOrEmpty(text))
                {
                    return "";
                }

                // Removes both quote kinds entirely rather than escaping them, so the stored text
                // loses those characters.
                return text.Replace("'", "").Replace("\"", "");
            }
            catch
            {
            }

            return "";
        }
    }
}
