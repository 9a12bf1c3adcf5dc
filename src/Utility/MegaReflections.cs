using System;
using System.Reflection;
using System.Text;

namespace BelriRix.Utility
{
    /// <summary>
    /// Reflection helpers that work on public instance properties only, and swallow each
    /// per-property failure into Notifier.DebugError so one bad getter or setter never stops the
    /// rest.
    /// </summary>
    public class MegaReflections
    {
        /// <summary>
        /// Returns one "Name : value, " line per readable property, or "" for null input, a type
        /// with no public properties, or any outer failure.
        /// </summary>
        public static string MegaToString(object src)
        {
            if (src == null)
            {
                return "";
            }

            try
            {
                PropertyInfo[] properties = src.GetType().GetProperties();

                if (properties == null || properties.Length < 1)
                {
                    return "";
                }

                StringBuilder sb = new StringBuilder();

                foreach (PropertyInfo item in properties)
                {
                    try
                    {
                        string itemName = item.Name;
                        if (string.IsNullOrEmpty(itemName))
                        {
                            continue;
                        }

                        // An indexed property throws here, is logged and skipped, so it never
                        // shows up in the output.
                        object itemValue = item.GetValue(src, null);

                        if (itemValue == null)
                        {
                            sb.AppendLine(string.Format("{0} : {1}, ", itemName, ""));
                            continue;
                        }

                        string itemValueString = itemValue.ToString();

                        if (string.IsNullOrEmpty(itemValueString) == false)
                        {
                            sb.AppendLine(string.Format("{0} : {1}, ", itemName, itemValueString));
                        }
                        else
                        {
                            sb.AppendLine(string.Format("{0} : {1}, ", itemName, ""));
                        }
                    }
                    catch (Exception ex)
                    {
                        Notifier.DebugError(ex);
                    }
                }

                //odstrani koncovy posledny znak
                string tr = sb.ToString();
                // Every line ends with ", " plus a newline, so cutting at the last comma also
                // drops that line's trailing space and newline. A value containing commas is still
                // safe because the last comma always belongs to the last line's separator.
                int lastIdx = tr.LastIndexOf(',');

                if (lastIdx >= 0)
                {
                    tr = tr.Substring(0, lastIdx);
                }

                return tr;
            }
            catch (Exception ex)
            {
                Notifier.DebugError(ex);
            }

            return "";
        }

        /// <summary>
        /// Shallow copy: reference-typed values end up shared between src and dst. Nothing happens
        /// when either side is null or the runtime types differ.
        /// </summary>
        public static void CopySimpleProperties(object src, object dst)
        {
            if (src == null || dst == null)
            {
                return;
            }

            if (src.GetType() != dst.GetType())
            {
                return;
            }

            PropertyInfo[] properties = dst.GetType().GetProperties();

            if (properties == null || properties.Length < 1)
            {
                return;
            }

            foreach (PropertyInfo item in properties)
            {
                try
                {
                    // Read-only properties throw here and are logged, so dst keeps its own value
                    // for them.
                    item.SetValue(dst, item.GetValue(src, null), null);
                }
                catch (Exception ex)
                {
                    Notifier.DebugError(ex);
                }
            }
        }

        /// <summary>
        /// A value that has a "Count" property and a public parameterless "Copy" method is replaced
        /// by the result of Copy(), so dst gets its own collection; every other value is assigned
        /// by reference. Null source values are skipped, so dst keeps what it had rather than being
        /// cleared.
        /// </summary>
        public static void CopyProperties(object src, object dst)
        {
            if (src == null || dst == null)
            {
                return;
            }

            if (src.GetType() != dst.GetType())
            {
                return;
            }

            PropertyInfo[] properties = dst.GetType().GetProperties();

            if (properties == null || properties.Length < 1)
            {
                return;
            }

            foreach (PropertyInfo item in properties)
            {
                try
                {
                    object subObject = item.GetValue(src, null);
                    if (subObject == null)
                    {
                        continue;
                    }

                    PropertyInfo subProp = subObject.GetType().GetProperty("Count");
                    if (subProp != null)
                    {
                        // GetMethod by name throws AmbiguousMatchException when Copy is
                        // overloaded; the catch below then logs it and leaves that property
                        // uncopied.
                        MethodInfo methodInfo = subObject.GetType().GetMethod("Copy");
                        if (methodInfo != null)
                        {
                            item.SetValue(dst, methodInfo.Invoke(subObject, null), null);
                        }
                        else
                        {
                            item.SetValue(dst, item.GetValue(src, null), null);
                        }
                    }
                    else
                    {
                        item.SetValue(dst, item.GetValue(src, null), null);
                    }
                }
                catch (Exception ex)
                {
                    Notifier.DebugError(ex);
                }
            }
        }
    }
}
