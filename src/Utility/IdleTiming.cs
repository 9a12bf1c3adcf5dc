/*
 * Samples user idle time once a second while started. Each tick reads the time of the last
 * keyboard or mouse input through the Windows API, stores uptime, idle time and last-input time in
 * whole seconds, then raises Tick. Start and Stop only switch the shared timer.
 */
using System;
using System.Runtime.InteropServices;
using System.Timers;

namespace BelriRix.Utility
{
    public static class IdleTiming
    {
        /// <summary>
        /// A System.Timers.Timer with no synchronizing object raises Elapsed on a thread pool
        /// thread, so Tick handlers run off the UI thread.
        /// </summary>
        private static Timer idleTimer;
        public static int SystemUpTime { get; private set; }
        public static int IdleTime { get; private set; }
        public static int LastInput { get; private set; }

        public static event EventHandler<EventArgs> Tick;

        struct LASTINPUTINFO
        {
            public uint cbSize;
            public uint dwTime;
        }

        [DllImport("user32.dll")]
        static extern bool GetLastInputInfo(ref LASTINPUTINFO plii);

        static IdleTiming()
        {
            idleTimer = new Timer();
            idleTimer.Enabled = false;
            idleTimer.AutoReset = true;
            idleTimer.Interval = 1000;
            idleTimer.Elapsed += Elapsed;
        }

        private static void Elapsed(object sender, ElapsedEventArgs e)
        {
            Count();
            OnTick(new EventArgs());
        }

        public static void Start()
        {
            idleTimer.Start();
        }

        public static void Stop()
        {
            idleTimer.Stop();
        }
        /// <summary>  
        /// idle time  
        /// </summary>  
        private static void Count()
        {
		    // When tracking is off because the user paused it, the counters keep their previous
		    // values but Tick still fires.
		    if (!(UserState.Instance.DoTracking) && (UserState.Instance.WasPausedByUser)) 
		    	return;
		
            // Time (in ms) since the system was started
            int systemUpTime = Environment.TickCount;
            int dwTime = 0;
    	    int idleTime = 0;
        	  LASTINPUTINFO vLastInputInfo = new LASTINPUTINFO();
            vLastInputInfo.cbSize = (uint)Marshal.SizeOf(vLastInputInfo);
            vLastInputInfo.dwTime = 0;
         
            if (GetLastInputInfo(ref vLastInputInfo))
            {
                // The tick at which the last input was recorded
                dwTime = (int)vLastInputInfo.dwTime;
                // Both values are milliseconds since boot. TickCount 125000 and dwTime 65000 give
                // 60000 ms, which is stored below as IdleTime 60.
                idleTime = systemUpTime - dwTime;
            }

            SystemUpTime = systemUpTime/1000;
            IdleTime = idleTime/1000; 
            LastInput = dwTime/1000;
        }
        private static void OnTick(EventArgs e)
        {
            // Copying the delegate first means a handler removed between the check and the call
            // cannot cause a null call.
            EventHandler<EventArgs> handler = Tick;
            if(handler != null)
                handler(new object(), e);
        }
    }
}
