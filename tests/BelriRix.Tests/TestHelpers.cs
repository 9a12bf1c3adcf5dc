using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BelriRix.Controls;
using BelriRix.Forms;
using BelriRix.Properties;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BelriRix.Tests
{
    /// <summary>
    /// Runs the program's forms on the test's thread: pumps its messages, reads private members,
    /// and answers every CustomMessageBox (modal ones included) by keeping its text and closing it.
    /// Each test starts from default settings and its own tracker database folder.
    /// </summary>
    public abstract class UITest : IDisposable
    {
        protected readonly List<string> Boxes = new List<string>();
        protected readonly string Folder = Path.Combine(Path.GetTempPath(), "belririx-tests-" + Guid.NewGuid().ToString("N"));
        private readonly System.Windows.Forms.Timer boxWatcher = new System.Windows.Forms.Timer() { Interval = 50 };

        protected UITest()
        {
            // Mono's settings setter does not take the lock its getter takes, and the idle timer
            // reads settings each second; right after Reset the setter would fill the cache
            // alongside such a read.
            lock (Settings.Default)
            {
                Settings.Default.Reset();
                Settings.Default.strFolder = Folder;
            }
            boxWatcher.Tick += (s, e) => CloseBoxes();
            boxWatcher.Start();
        }

        public virtual void Dispose()
        {
            boxWatcher.Dispose();
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!(form is FormSettings))
                    form.Dispose();
            }
            if (Directory.Exists(Folder))
                Directory.Delete(Folder, true);
        }

        private void CloseBoxes()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f is CustomMessageBox && f.Visible).ToList())
            {
                lock (Boxes) Boxes.Add(form.Controls.OfType<RichTextBoxEx>().First().Text);
                form.Close();
            }
        }

        /// <summary>
        /// Pumps messages until the condition holds; false when it has not within the time.
        /// </summary>
        protected static bool Pump(Func<bool> until, int milliseconds = 10000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!until())
            {
                if (watch.ElapsedMilliseconds > milliseconds)
                    return false;
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        protected string WaitForBox()
        {
            Assert.True(Pump(() => { lock (Boxes) return Boxes.Count > 0; }), "no message box was shown");
            lock (Boxes) return Boxes[0];
        }

        protected static T Get<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }

        protected static object Call(object target, string name, params object[] args)
        {
            Type type = target as Type ?? target.GetType();
            return type.GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static)
                       .Invoke(target is Type ? null : target, args);
        }

        protected static void Click(object form, string button)
        {
            Call(Get<Button>(form, button), "OnClick", EventArgs.Empty);
        }
    }

    /// <summary>
    /// The API server stand-in of stubs/, started on a free port for one account, with the
    /// program's server address setting pointed at it.
    /// </summary>
    public sealed class ApiServer : IDisposable
    {
        public const string User = "user@example.com";
        public const string Key = "KEY-1";
        public readonly string Store = Path.GetTempFileName();
        public readonly string Address;
        private readonly Process process;

        public ApiServer()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "stubs", "api_server.py")))
                dir = Path.GetDirectoryName(dir);
            process = Process.Start(new ProcessStartInfo("python3", string.Format("\"{0}\" --port {1} --account {2}:{3} --store \"{4}\"",
                Path.Combine(dir, "stubs", "api_server.py"), port, User, Key, Store)) { UseShellExecute = false, RedirectStandardOutput = true });
            process.StandardOutput.ReadLine();
            Address = "http://127.0.0.1:" + port + "/";
        }

        /// <summary>
        /// Reports and activities the server has kept, one JSON line each.
        /// </summary>
        public string[] Kept()
        {
            return File.ReadAllLines(Store);
        }

        public void Dispose()
        {
            if (!process.HasExited)
                process.Kill();
            process.WaitForExit();
            File.Delete(Store);
        }
    }
}
