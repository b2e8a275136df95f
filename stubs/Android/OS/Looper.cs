// Stand-in for Android's main looper: the queue of work for the main (UI) thread. The host pumps
// it by calling RunPending on its main thread.
using System;
using System.Collections.Concurrent;
using System.Threading;

namespace Android.OS
{
    public class Looper
    {
        private readonly ConcurrentQueue<Action> queue = new ConcurrentQueue<Action>();
        private readonly AutoResetEvent posted = new AutoResetEvent(false);
        private int threadId;

        private Looper(int threadId)
        {
            this.threadId = threadId;
        }

        public static Looper MainLooper { get; } = new Looper(Thread.CurrentThread.ManagedThreadId);

        /// <summary>
        /// Makes the calling thread the main thread (Forms.Init calls it from the activity).
        /// </summary>
        public static void PrepareMainLooper()
        {
            MainLooper.threadId = Thread.CurrentThread.ManagedThreadId;
        }

        public bool IsCurrentThread => Thread.CurrentThread.ManagedThreadId == threadId;

        public void Post(Action action)
        {
            queue.Enqueue(action);
            posted.Set();
        }

        /// <summary>
        /// Runs the work queued so far, waiting up to timeout for the first item when the queue is
        /// empty. Returns the number of items run.
        /// </summary>
        public int RunPending(TimeSpan timeout = default)
        {
            int count = 0;
            if (queue.IsEmpty && timeout > TimeSpan.Zero)
                posted.WaitOne(timeout);
            while (queue.TryDequeue(out Action action))
            {
                action();
                count++;
            }
            return count;
        }
    }
}
