/*
 * Repeatedly runs an action on the thread pool, waiting one period before each run, until the
 * token is cancelled.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace GARVEVEX.Foundation.Core.Utils
{
    public class PeriodicTask
    {
        public static async Task Run(Action action, TimeSpan period, CancellationToken cancellationToken)
        {
            // Cancellation during Task.Delay throws, and this outer catch ends the loop quietly.
            try
            {
                while (!cancellationToken.IsCancellationRequested)
                {
                    // The first run comes only after a full period. Because each run is awaited,
                    // the gap between runs is the period plus the action's run time.
                    await Task.Delay(period, cancellationToken);
                    if (!cancellationToken.IsCancellationRequested)
                    {
                        try
                        {
                            // Exceptions thrown by the action are swallowed, so one failure does
                            // not end the loop.
                            await Task.Run(action, cancellationToken);
                        }
                        catch
                        {
                            //ignored
                        }
                    }
                }
            }
            catch
            {
                //ignored
            }
        }

        public static void Run(Action action, TimeSpan period)
        {
            // The returned task is not awaited, so this returns at once; with
            // CancellationToken.None, the loop cannot be cancelled.
            PeriodicTask.Run(action, period, CancellationToken.None);
        }
    }
}
