/*
 * Records the main thread's managed id once. It then runs actions inline when already on that
 * thread, or queues them on the Xamarin.Forms main thread otherwise. It also builds a post/wait
 * pair of actions, where post runs a main action and then releases every caller blocked in wait.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using Xamarin.Forms;

namespace GARVEVEX.Foundation.Ui.Core.Utils
{
    public class ThreadUtil
    {
        public static bool IsOnMainThread
        {
            get
            {
                return Environment.CurrentManagedThreadId == MainThreadId;
            }
        }

        static int MainThreadId { get; set; }

        /// <summary>
        /// Must be called on the main thread before IsOnMainThread is relied on. Until then the
        /// stored id is 0, which matches no managed thread.
        /// </summary>
        public static void Initialize()
        {
            MainThreadId = Environment.CurrentManagedThreadId;
        }

        public static void BeginInvokeOnMainThread(Action action)
        {
            if(IsOnMainThread)
            {
                // The inline call runs synchronously, so its effects are visible before this
                // method returns.
                action?.Invoke();
            }else
            {
                Device.BeginInvokeOnMainThread(() => { action?.Invoke();  });
            }
        }

        public static Tuple<Action, Action> CreateWaitingActions()
        {
            // Wraps the generic form with a no-op main action, so post only signals completion.
            var (postActions, waitForFinishActions) = CreateWaitingActions<int>((_ )=> {});

            return new Tuple<Action, Action>(
                () => { postActions(0); },
                waitForFinishActions
            );
        }

        public static Tuple<Action<T>, Action> CreateWaitingActions<T>(Action<T> main)
        {
            object monitor = new object();
            // Captured by both lambdas. Once set to false it stays false, so a wait after post
            // returns at once.
            bool waiting = true;

            Action<T> post = new Action<T>(v =>
            {
                try
                {
                    main?.Invoke(v);
                }
                finally
                {
                    // Signalling in the finally block releases waiters even when main throws.
                    Monitor.Enter(monitor);
                    waiting = false;
                    Monitor.PulseAll(monitor);
                    Monitor.Exit(monitor);
                }
            });

            Action wait = new Action(() =>
            {
                Monitor.Enter(monitor);
                while (waiting)
                {
                    Monitor.Wait(monitor);
                }
                Monitor.Exit(monitor);
            });

            return new Tuple<Action<T>, Action>(post, wait);
        }
    }
}
