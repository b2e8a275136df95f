/*
 * Tells single taps from double taps using static timing state that every caller shares, keyed by
 * a caller-supplied id. Each call stores the current time. A second call within 700 ms with the
 * same id runs the double-click action. A one-shot System.Timers.Timer runs the single-click
 * action after 700 ms unless a double click has cleared the stored time first. A separate check
 * decides whether a touch moved little enough to count as a tap.
 */
using System;
using System.Timers;

namespace GARVEVEX.Foundation.Ui.Controls.Droid.Helpers
{
    public static class ClickHelper
    {
        /// <summary>
        /// Milliseconds; used both as the double-click window and as the timer interval.
        /// </summary>
        private const long DoubleClickSpeed = 700;

        private static long lastClickTicks;
        private static string lastId;
        private static Action onSingleClick;
        private static System.Timers.Timer singleClickTimer;

        public static void CheckClick(Action singleClick, Action doubleClick, string id)
        {
            if (doubleClick != null)
            {
                // IsDoubleClick runs before the id comparison, so its timing state is updated or
                // cleared even when the ids differ.
                if (IsDoubleClick() && lastId == id)
                {
                    doubleClick.Invoke();
                }
            }
            else
            {
                // With no double-click action, every call just records its time, so the timer's
                // single-click action always fires.
                lastClickTicks = DateTime.Now.Ticks;
            }
            if (singleClick != null)
            {
                IsSingleClick(singleClick);
            }
            lastId = id;
        }

        private static bool IsDoubleClick()
        {
            long tik = DateTime.Now.Ticks;
            // Ticks are 100 ns units; for example, a gap of 3,000,000 ticks gives 300 ms, which is
            // a double click. On the first call lastClickTicks is 0, so the gap is huge and counts
            // as a single click.
            long d = (tik - lastClickTicks) / TimeSpan.TicksPerMillisecond;
            if (d > DoubleClickSpeed)
            {
                lastClickTicks = tik;
                return false;
            }
            else
            {
                // Zeroing the timestamp and stopping the pending timer stops the single-click
                // action of the first tap from firing.
                lastClickTicks = 0;
                if (singleClickTimer != null)
                {
                    singleClickTimer.Stop();
                }
                return true;
            }
        }

        private static void IsSingleClick(Action singleClick)
        {
            onSingleClick = singleClick;
            SingleClickTimer();
        }

        private static void SingleClickTimer()
        {
            try
            {
                // A new timer is created on every click; the earlier one is disposed first.
                if (singleClickTimer != null) singleClickTimer.Dispose();
                singleClickTimer = new System.Timers.Timer();
                singleClickTimer.AutoReset = false;
                singleClickTimer.Interval = DoubleClickSpeed;
                singleClickTimer.Elapsed += singleClickTimer_Elapsed;
                singleClickTimer.Start();
            }

           
            catch (Exception e)
            {
                string eMsg = e.Message;
            }
        }
        /// <summary>
        /// This runs on a thread-pool thread, so onSingleClick executes off the UI thread.
        /// </summary>
        private static void singleClickTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
                if (singleClickTimer != null) singleClickTimer.Stop();

                // lastClickTicks holds DateTime ticks, so any recorded time is far above 700. Only
                // the zero set by a detected double click suppresses the single action.
                if (lastClickTicks > DoubleClickSpeed)
                {
                    lastClickTicks = 0;
                    if (onSingleClick != null)
                    {
                        onSingleClick();
                    }

                }
            }
            catch (Exception ex)
            {
                string eMsg = ex.Message;
            }

        }

        /// <summary>
        /// Each axis is checked on its own, not as a distance. For example, a move from (10,10) to
        /// (15,30) with a limit of 10 has deltaY 20 and is not a click. A move exactly equal to the
        /// limit still counts as a click.
        /// </summary>
        public static bool IsClick(float startX, float endX, float startY, float endY, int MaxMoveDistance)
        {
            float deltaX = Math.Abs(startX - endX);
            float deltaY = Math.Abs(startY - endY);

            if (deltaX > MaxMoveDistance || deltaY > MaxMoveDistance)
            {
                return false;
            }
            else
            {
                return true;
            }

        }



    }
}
