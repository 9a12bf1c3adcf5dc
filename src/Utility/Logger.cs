/*
 * Writes a plain-text log. Init creates the log folder, by default a Logs folder beside the
 * executable, and an empty file named by the current UTC time. Add appends timestamped entries to
 * that file, opening and closing it on each call. Failures are passed to Notifier instead of being
 * thrown.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace BelriRix.Utility
{
	/// <summary>
	/// Creating text file with specified message and description.
	/// </summary>
	public class Logger
	{

		private static string fname;
        public static string LogFilePath { get; private set; }

        public static void Init(string path = null)
		{
            //создание пути
            if (String.IsNullOrEmpty(path))
            {
                path = (Path.GetDirectoryName(Application.ExecutablePath)) + "\\Logs";
            }
            
			try
			{
                LogFilePath = path;
                //создание папки для логов если она не существует
               if (!Directory.Exists(LogFilePath))
               {
                   Directory.CreateDirectory(LogFilePath);
               }
                //создание пути для файла лога
                fname = String.Format("{0}\\{1:dd-MM-yyyy HH-mm-ss}.txt", LogFilePath, DateTime.Now.ToUniversalTime());
                //создать файл лога
                using (FileStream f = new FileStream(fname, FileMode.Create)) { }
            	// The file exists at this point, so Add does not call back into Init.
            	Logger.Add("Completed", "Init");
			}
			catch(Exception e)
			{
                Notifier.JustError(e);
				
			}
		}

		public static void Close()
		{
            try
            {
                // Only writes an Exit entry; no file handle stays open between calls, so there is
                // nothing else to close.
                Logger.Add("Completed", "Exit");
            }
            catch (Exception e)
			{
				Notifier.JustError(e);
			}
		}

        public static void Add(string message, string title)
        {
            Add(message, title, null);
        }
        
        public static void Add(string message, string title, object obj)
		{
            try
            {
				if(message == null)
                    message = "";
                if(string.IsNullOrEmpty(title))
                {
                    title = Application.ProductName;
                }

                // If no file was created yet or it was removed, a new file is started in the
                // default folder, not in a path given to an earlier Init.
                if (!(File.Exists(fname)))
                {
                    Init();
                }

                String newline = System.Environment.NewLine;
                using (FileStream f = new FileStream(fname, FileMode.Append, FileAccess.Write)) //открытие файла в его конце
                {
                    using (StreamWriter writer = new StreamWriter(f))
                    {
                        // Each entry is the timestamp and title on one line, then the message and
                        // the optional object text. WriteLine adds one more line break, leaving a
                        // blank line between entries.
                        if(obj != null)
                            writer.WriteLine(String.Format("{0} - {1}{2}{3}{4}{5}{6}", DataConverter.DateToString(DateTime.Now, true), title, newline, message, newline, obj.ToString(), newline));
                        else 
                            writer.WriteLine(String.Format("{0} - {1}{2}{3}{4}", DataConverter.DateToString(DateTime.Now, true), title, newline, message, newline));
                    }
                }
            }
            catch (Exception ex)
			{
                Notifier.DebugError(ex, null);
				
			}
		}

	}
}
