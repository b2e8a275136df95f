// Stands in for Android itself: starts MisaVio.Droid.MainActivity as Android starts an activity
// (OnCreate, OnStart, OnResume on the main thread), runs the main thread's queue, shows the current
// page as text and reads the user's commands from standard input (see Screen.cs for the commands).
using System;
using System.Threading.Tasks;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Android.OS;

namespace AndroidHost
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            var host = new Host(Console.Out);
            host.Start();
            host.Show();

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                line = line.Trim();
                if (line.Length == 0 || line.StartsWith("#"))
                {
                    continue;
                }
                Console.Out.WriteLine("> " + line);
                if (!host.Run(line))
                {
                    break;
                }
                host.Show();
            }
            host.Stop();
            return 0;
        }
    }

    /// <summary>
    /// Android's part: the activity's lifecycle and the main thread's queue.
    /// </summary>
    public class Host
    {
        private readonly TextWriter output;
        private MisaVio.Droid.MainActivity activity;

        public Host(TextWriter output)
        {
            this.output = output;
            Screen = new Screen(output);
        }

        /// <summary>What the user sees and touches.</summary>
        public Screen Screen { get; }

        /// <summary>
        /// Starts the app as Android starts its launcher activity: the calling thread becomes the main
        /// thread, whose awaits come back to it through the main looper.
        /// </summary>
        public void Start()
        {
            // The app's private files folder (Environment.SpecialFolder.Personal on Android): here the
            // "files" folder under the one data folder, so every file the app keeps lands there
            // (.NET on Linux takes Personal from XDG_DOCUMENTS_DIR).
            string files = HostSettings.Folder("files");
            System.Environment.SetEnvironmentVariable("HOME", files);
            System.Environment.SetEnvironmentVariable("XDG_DOCUMENTS_DIR", files);

            // A new context for each start, as each Android start is a new process: async work left
            // over from an earlier start in this process is not counted as this app's.
            MainThreadContext.Instance = new MainThreadContext();
            SynchronizationContext.SetSynchronizationContext(MainThreadContext.Instance);
            Screen.Attach();
            // Tasks that failed unobserved before this start are finalized now, before the new
            // activity's crash hooks are set, as they would have died with their own process.
            GC.Collect();
            GC.WaitForPendingFinalizers();

            activity = new MisaVio.Droid.MainActivity();
            activity.PerformCreate(null);
            Pump();
            activity.PerformStart();
            activity.PerformResume();
            Pump();
        }

        public void Stop()
        {
            activity.PerformPause();
            activity.PerformStop();
            activity.PerformDestroy();
            // Android ends the app's process here, and with it the crash hooks MainActivity set on it;
            // in this process they are taken off, so a later start's failures don't reach this app.
            AppDomain.CurrentDomain.UnhandledException -= Hook<UnhandledExceptionEventHandler>("OnUnhandledException");
            TaskScheduler.UnobservedTaskException -= Hook<EventHandler<UnobservedTaskExceptionEventArgs>>("OnUnobservedTaskException");
            Android.Runtime.AndroidEnvironment.UnhandledExceptionRaiser -= Hook<EventHandler<Android.Runtime.RaiseThrowableEventArgs>>("AndroidEnvironmentOnUnhandledException");
        }

        private T Hook<T>(string method) where T : Delegate => (T)Delegate.CreateDelegate(typeof(T), activity, method);

        public void Show() => Screen.Print();

        /// <summary>
        /// Runs one command; false for quit.
        /// </summary>
        public bool Run(string line)
        {
            string[] words = line.Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
            string verb = words[0].ToLowerInvariant();
            string rest = words.Length > 1 ? words[1].Trim() : "";
            if (verb == "quit" || verb == "exit")
            {
                return false;
            }
            try
            {
                if (verb == "sleep" || verb == "resume")
                {
                    // The user leaves the app or comes back to it: the activity pauses or resumes, and
                    // Xamarin.Forms puts the application to sleep or resumes it (OnSleep, OnResume).
                    if (verb == "sleep")
                    {
                        activity.PerformPause();
                    }
                    else
                    {
                        activity.PerformResume();
                    }
                    Pump();
                    return true;
                }
                if (verb == "wait")
                {
                    Pump(TimeSpan.FromSeconds(rest.Length > 0 ? double.Parse(rest, System.Globalization.CultureInfo.InvariantCulture) : 2), true);
                    return true;
                }
                Screen.Execute(verb, rest);
            }
            catch (Exception ex)
            {
                output.WriteLine("! " + ex.Message);
            }
            Pump();
            return true;
        }

        /// <summary>
        /// Runs the main thread's queue until the app has settled (no queued work and no running async
        /// command, or one waiting for the user's answer), or until max has passed; with all, for max.
        /// </summary>
        public void Pump(TimeSpan max = default, bool all = false)
        {
            if (max == default)
            {
                max = TimeSpan.FromSeconds(15);
            }
            var clock = Stopwatch.StartNew();
            TimeSpan quietSince = TimeSpan.Zero;
            while (clock.Elapsed < max)
            {
                int count = RunPending(TimeSpan.FromMilliseconds(50));
                Screen.Update();
                if (count > 0)
                {
                    quietSince = clock.Elapsed;
                }
                else if (!all && (MainThreadContext.Instance.Running == 0 || Screen.WaitsForUser)
                    && clock.Elapsed - quietSince > TimeSpan.FromMilliseconds(200))
                {
                    return;
                }
            }
        }

        /// <summary>
        /// An exception thrown by the app's work on the main thread is written out, and the queue goes on.
        /// </summary>
        private int RunPending(TimeSpan timeout)
        {
            try
            {
                return Looper.MainLooper.RunPending(timeout);
            }
            catch (Exception ex)
            {
                output.WriteLine("! unhandled exception on the main thread: " + ex);
                return 1;
            }
        }
    }

    /// <summary>
    /// The main thread's synchronization context, as Android has one: awaits come back to the main
    /// looper, and running async commands (async void) are counted so the host knows when all is done.
    /// </summary>
    public class MainThreadContext : SynchronizationContext
    {
        public static MainThreadContext Instance { get; internal set; } = new MainThreadContext();

        private int running;

        public int Running => Volatile.Read(ref running);

        public override void Post(SendOrPostCallback d, object state) => Looper.MainLooper.Post(() => d(state));

        public override void Send(SendOrPostCallback d, object state)
        {
            if (Looper.MainLooper.IsCurrentThread)
            {
                d(state);
                return;
            }
            using (var done = new ManualResetEventSlim())
            {
                Looper.MainLooper.Post(() =>
                {
                    try { d(state); } finally { done.Set(); }
                });
                done.Wait();
            }
        }

        public override void OperationStarted() => Interlocked.Increment(ref running);

        public override void OperationCompleted() => Interlocked.Decrement(ref running);

        public override SynchronizationContext CreateCopy() => this;
    }
}
