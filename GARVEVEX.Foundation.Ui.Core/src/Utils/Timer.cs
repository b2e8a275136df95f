/*
 * Wraps Device.StartTimer with millisecond and hour/minute/second overloads, either repeating or
 * firing once.
 */
using System;
using Xamarin.Forms;

namespace GARVEVEX.Foundation.Ui.Core.Utils
{
    public class Timer
    {
        public static void Periodic(int milliseconds, Func<bool> callback)
        {
            StartTimer(milliseconds, callback);
        }

        public static void Periodic(int hours, int minutes, int seconds, Func<bool> callback)
        {
            StartTimer(hours, minutes, seconds, callback);
        }

        public static void OneShot(int milliseconds, Action action)
        {
            StartTimer(milliseconds, () =>
            {
                // Returning false after the single call ends the timer.
                action();

                return false;
            });
        }

        public static void OneShot(int hours, int minutes, int seconds, Action action)
        {
            StartTimer(hours, minutes, seconds, () =>
            {
                action();

                return false;
            });
        }

        private static void StartTimer(int milliseconds, Func<bool> callback)
        {
           StartTimer(TimeSpan.FromMilliseconds(milliseconds), callback);
        }

        private static void StartTimer(int hours, int minutes, int seconds, Func<bool> callback)
        {
           // Components are combined rather than range-checked individually, so (0, 90, 0) gives
           // 90 minutes.
           StartTimer(new TimeSpan(hours, minutes, seconds), callback);
        }

        private static void StartTimer(TimeSpan timeSpan, Func<bool> callback)
        {
            // Each callback result is handed back to Device.StartTimer, so a callback returning
            // false ends the repeats.
            bool invokeCallback = true;

            Device.StartTimer(timeSpan, () =>
            {
                if (invokeCallback)
                {
                    invokeCallback = callback();
                }
                else
                {
                    invokeCallback = true;
                }

                return invokeCallback;
            });
        }
    }
}
