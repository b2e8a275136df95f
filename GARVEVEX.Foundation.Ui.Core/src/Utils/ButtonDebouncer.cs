/*
 * Throttles button clicks by comparing a running stopwatch against a next-allowed time. A click
 * runs its action only once the stopwatch has passed that time. While the action runs, the limit
 * is pushed InProgressTimeMSecs ahead. After the action returns or throws, the limit is reset to
 * DebounceTimeMSecs from then. BlockClicks rejects every click until UnblockClicks, which also
 * starts a fresh debounce window.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using GARVEVEX.Foundation.Core.Interfaces;
using GARVEVEX.Foundation.Core.UnityExt;

namespace GARVEVEX.Foundation.Ui.Core.Utils
{
    public class ButtonDebouncer
    {
        /// <summary>
        /// Measured on sw's clock; zero lets the first click through once at least one millisecond
        /// has passed since construction.
        /// </summary>
        private long nextAllowedClickTimeMSecs = 0;
        private bool blockClicks = false;

        public long InProgressTimeMSecs { get; set; } = 2500;
        public long DebounceTimeMSecs { get; set; } = 700;

        Stopwatch sw = new Stopwatch();

        private ILoggerService Logger { get; } = Resolver.Resolve<ILoggerService>();

        public ButtonDebouncer()
        {
            sw.Start();
        }

        public bool HandleClick(Action onClick)
        {
            bool performedClickAction = false;

            if (this.blockClicks)
            {
                LogDebug("click blocked");
                return performedClickAction;
            }

            try
            {
                if (sw.ElapsedMilliseconds > nextAllowedClickTimeMSecs)
                {
                    LogDebug($"onClick start -- delta time (msecs): {sw.ElapsedMilliseconds - nextAllowedClickTimeMSecs}");

                    // Refuses re-entrant clicks while onClick runs. For example, a click at 1000
                    // ms blocks others until after 3500 ms.
                    this.nextAllowedClickTimeMSecs = sw.ElapsedMilliseconds + InProgressTimeMSecs;
                    performedClickAction = true;
                    LogDebug("onClick start");

                    var start = sw.ElapsedMilliseconds;

                    onClick?.Invoke();

                    LogDebug($"onClick processing time (msecs): {sw.ElapsedMilliseconds - start}");
                }
                else
                {
                    LogDebug("click ignored");
                }

                return performedClickAction;
            }
            finally
            {
                // Runs even if onClick throws, so an exception cannot leave the long in-progress
                // window in place.
                if (performedClickAction)
                {
                    this.SetNextClickTime();
                }
            }
        }

        public void BlockClicks()
        {
            LogDebug("BlockClicks");

            blockClicks = true;
            // Paired with the flag, so the elapsed-time comparison also refuses clicks.
            nextAllowedClickTimeMSecs = long.MaxValue;
        }

        public void UnblockClicks(long msecs = 0)
        {
            LogDebug("UnblockClicks");

            blockClicks = false;
            SetNextClickTime(msecs);
        }

        public void SetNextClickTime(long msecs = 0)
        {
            // While blocked, the MaxValue limit set by BlockClicks is kept.
            if(blockClicks)
            {
                return;
            }

            // Zero or negative msecs fall back to DebounceTimeMSecs. With the default of 700, a
            // call at 4000 ms means the next click needs more than 4700 ms.
            this.nextAllowedClickTimeMSecs = sw.ElapsedMilliseconds + (msecs > 0 ? msecs : DebounceTimeMSecs);
            LogDebug($"SetNextClickTime: {(msecs > 0 ? msecs : DebounceTimeMSecs)}");
        }

        private void LogDebug(string msg)
        {
        }
    }
}
