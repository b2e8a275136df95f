/*
 * Runs an action on a thread-pool task after a fixed delay, either repeatedly or once, until
 * cancelled. Run and OneShot wrap synchronous actions for RunAsync, whose loop waits Interval,
 * runs the action while the shared token source is active, and repeats. OneShotAsync cancels that
 * same source after its first run, and Cancel stops any loop started on this instance.
 */
using System;
using System.Threading.Tasks;

namespace GARVEVEX.Foundation.Core.Utils
{
    public class ActionTimer
    {
        private ReusableCancellationTokenSource tokenSource = new ReusableCancellationTokenSource();

        public TimeSpan Interval { get; set; }

        public ActionTimer()
        {
            Interval = TimeSpan.FromDays(365);
        }

        public ActionTimer(TimeSpan timeSpan)
        {
            Interval = timeSpan;
        }

        public ActionTimer(int milliseconds)
        {
            Interval = TimeSpan.FromMilliseconds(milliseconds);
        }

        public void Cancel()
        {
            tokenSource.Cancel();
        }

        public void Run(Action action)
        {
            RunAsync(async () => { action?.Invoke(); await TaskUtil.CompletedTask; });
        }

        public void RunAsync(Func<Task> action)
        {
            // Interval is read once here, so changing it later does not affect a loop that is
            // already running.
            int msecs = (int)Interval.TotalMilliseconds;
            Task.Run(async () => 
            {
                try
                {
                    var token = tokenSource.GetToken();
                    while (!token.IsCancellationRequested)
                    {
                        // Cancelling during this wait throws, which ends the loop through the
                        // outer catch.
                        await Task.Delay(msecs, token);
                        if (tokenSource.IsActive())
                        {
                            // Exceptions from the action are swallowed so that one failed run does
                            // not stop the later ones.
                            try
                            {
                                await Task.Run(action, token);
                            }
                            catch { }
                        }
                    }
                }
                catch 
                {
                    tokenSource.Cancel();
                }
            });
        }

        public void OneShot(Action action)
        {
            OneShotAsync(async () => { action?.Invoke(); await TaskUtil.CompletedTask; });
        }

        public void OneShotAsync(Func<Task> action)
        {
            RunAsync(async () => 
            { 
                await action?.Invoke();
                tokenSource.Cancel();
            });
        }
    }
}
