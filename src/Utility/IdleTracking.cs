using System;
using BelriRix.Utility.Uploader;

namespace BelriRix.Utility
{
    /// <summary>
    /// Polls IdleTiming and switches tracking and uploads off while the user is away longer than
    /// the configured minutes, then back on when input returns.
    /// </summary>
    public static class IdleTracking
    {
        private static int awayTime;

        private static bool isLocked = false;
        public static int AwayTime { get; private set; }

        private static bool isIdle = false;
        public static bool IsIdle
        {
            get
            {
                return isIdle;
            }
            // Entering idle stops tracking and pauses uploads; leaving idle logs the away time
            // first, so the log is written before tracking restarts.
            private set
            {
                isIdle = value;
                if (isIdle)
                {
                    UserState.Instance.SetTracking(false, false);
                    BelriRix.Utility.Uploader.UploadDaemon.Pause();
                }
                else
                {
                    //  log away time iba ak je count time as awat 1/0
                    if (UserState.Instance.CountTimeAsAway == true)
                    {
                        TrackerDatabaseWorker.LogIdle(UserState.Instance.RemindLogAwayTimeOnReturn);
                    }
                    UserState.Instance.SetTracking(true, false);
                    BelriRix.Utility.Uploader.UploadDaemon.Resume();
                }
                OnIdleChanged(new EventArgs());
            }
        }

        /// <summary>
        /// Subscribing in the static constructor means the timer begins on first use of any member
        /// of this class.
        /// </summary>
        static IdleTracking()
        {
            IdleTiming.Tick += OnTick;
            IdleTiming.Start();
        }

        public static void Start()
        {
            Reset();
        }

        private static void Reset()
        {
            awayTime = 0;
        }

        public static void Stop()
        {
        }

        private static void OnTick(object sender, EventArgs e)
        {
            if (isLocked == true)
            {
                return;
            }

            if (UserState.Instance.DoTracking == false)
            {
                if (UserState.Instance.WasPausedByUser == true)
                {
                    return;
                }
            }

            if (UserState.Instance.CountTimeAsAway == true)
            {
                // The threshold is in seconds, e.g. 5 minutes gives 300, and IdleTiming.IdleTime
                // is compared against it directly.
                if (UserState.Instance.CountTimeAway_Minutes * 60 <= IdleTiming.IdleTime)
                {
                    if (IsIdle == false)
                    {
                        IsIdle = true;
                    }
                    // Keeps the latest idle length while still idle, because once input arrives
                    // IdleTime drops back to 0 and this value is the only record of how long the
                    // user was away.
                    awayTime = IdleTiming.IdleTime;
                }

                // Return is detected as IdleTime falling below 1 after a qualifying away period;
                // awayTime is reset so the form fires only once per absence.
                if ((UserState.Instance.CountTimeAway_Minutes * 60 <= awayTime) && (IdleTiming.IdleTime < 1))
                {
                    // vypocitat presny cas,
                    // lebo poslednu minutu bola nebol pritomny
                    AwayTime = awayTime + 1;

                    if (UserState.Instance.RemindLogAwayTimeOnReturn == true)
                    {
                        ShowIdleForm();
                    }
                    awayTime = 0;

                    if (IsIdle == true)
                    {
                        IsIdle = false;
                        return;
                    }
                }
            }
            else
            {
                // With away counting switched off, idle is always cleared so tracking and uploads
                // resume.
                if (IsIdle == true)
                {
                    IsIdle = false;
                }
            }
        }

        private static void ShowIdleForm()
        {
            OnShow(new EventArgs());
        }

        public static event EventHandler<EventArgs> LockChanged;

        private static void OnLockChanged(EventArgs e)
        {
            EventHandler<EventArgs> handler = LockChanged;
            if (handler != null)
            {
                // Handlers receive a fresh object as sender, not this class.
                handler(new object(), e);
            }
        }

        public static event EventHandler<EventArgs> Show;

        private static void OnShow(EventArgs e)
        {
            EventHandler<EventArgs> handler = Show;
            if (handler != null)
            {
                handler(new object(), e);
            }
        }

        public static event EventHandler<EventArgs> IdleChanged;

        private static void OnIdleChanged(EventArgs e)
        {
            EventHandler<EventArgs> handler = IdleChanged;
            if (handler != null)
            {
                handler(new object(), e);
            }
        }
    }
}
