using System.Diagnostics;
using GARVEVEX.Foundation.Core.Interfaces;

namespace GARVEVEX.Foundation.Core.Utils
{
    /// <summary>
    /// Class for "profiling" code blocks. Profiling itself refers to runtime measurement of
    /// a block of code and marking specific "laps" along the execution; so, we can see
    /// how much time did execution take on those laps. When the block is executed multiple times,
    /// we can also get average lap times.
    /// 
    /// It is used like this:
    ///   var profiler = new Profiler(this, "my profile");
    ///   ... code to profile
    ///   profiler.Stop();
    /// 
    /// For measuring laps:
    ///   var profiler = new Profiler(this, "my profile");
    ///   ... code 1, lap 1 to profile
    ///   
    ///   profiler.Stop();
    ///   profiler.Start();
    /// 
    ///   ... code 2, lap 2 to profile
    ///   
    ///  profiler.Stop();
    /// 
    /// For the main information, we use labels (msg) and elapsed times.
    /// The log messages are written to the provided logger as Information messages;
    /// nothing is written if the Logger is not set.
    /// </summary>
    public class Profiler : Stopwatch
    {
        public static bool Enabled { get; set; }
        public static ILoggerService Logger { get; set; }
        public static bool ShowTimeInMSecs { get; set; }   // if false, in Ticks

        public string label;
        private int count;


        #region constructors

        /// <summary>
        /// When Enabled is false nothing is started and label stays null.
        /// </summary>
        public Profiler(object src, string msg)
        {
            if (Profiler.Enabled)
            {
                label = src.GetType().Name + "." + msg;
                this.Start();
            }
        }

        public Profiler(string msg)
        {
            if (Profiler.Enabled)
            {
                label = msg;
                this.Start();
            }
        }
        #endregion


        /// <summary>
        /// The stopwatch is never reset, so time accumulates across laps, and count counts every
        /// Start, including the constructor's.
        /// </summary>
        public new void Start()
        {
            if (Profiler.Enabled)
            {
                Profiler.LogMsg(">>>> START " + label);
                this.count++;
                base.Start();
            }
        }


        /// <summary>
        /// Enabled is checked again here, so turning it off between Start and Stop skips the log.
        /// </summary>
        public new void Stop()
        {
            if (Profiler.Enabled)
            {
                base.Stop();
                var str = Profiler.ShowTimeInMSecs ? " msecs" : " ticks";
                // ElapsedTicks are Stopwatch timer ticks, whose length depends on
                // Stopwatch.Frequency, not TimeSpan ticks.
                var time = Profiler.ShowTimeInMSecs ? this.ElapsedMilliseconds : this.ElapsedTicks;
                if (this.count > 1)
                {
                    // Total divided by starts: three laps totalling 300 ms give avg 100.0. "0,0"
                    // pads to two digits, so 5 prints as "05".
                    var avg = (decimal)time / this.count;
                    Profiler.LogMsg(">>>> END  " + label + ": " + time.ToString("0,0") + str +
                      " (avg: " + avg.ToString("0,0.0") + " count: " + this.count.ToString());
                }
                else
                {
                    Profiler.LogMsg(">>>> END  " + label +  ": " + time.ToString("0,0") + str);
                }
            }
        }

        private static void LogMsg(string msg)
        {
            if (Profiler.Logger != null)
            {
                Profiler.Logger.Information(msg);
            }
        }
    }
}
