using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;

namespace GARVEVEX.Foundation.Core.Collections
{
    /// <summary>
    /// Limits the number of log entries, throwing out old records
    /// </summary>
    public partial class RollingLog : ConcurrentQueue<string>
    {
        #region - Properties -

        /// <summary>
        /// Maximum number of entries kept; zero or less keeps all entries
        /// </summary>
        public int MaxEntryCount { get; set; } = 50;

        /// <summary>
        /// if non-zero, indicates the number moved out of the log
        /// </summary>
        protected int RemovedEntryCount { get; set; }

        #endregion

        #region - Methods -

        /// <summary>
        /// Add a entry to the log
        /// </summary>
        /// <param name="info"></param>
        public void Add(string info)
        {
            // The count check, the drop and the add run under one lock, so concurrent adds can
            // never push the count past the cap.
            lock (queue)
            {
                // At the cap the oldest entry goes first: with 50 kept, the 51st add drops the
                // first one. If MaxEntryCount is lowered later, each add drops only one entry, so
                // the log never shrinks.
                if (MaxEntryCount > 0 && queue.Count >= MaxEntryCount)
                {
                    RemovedEntryCount++;
                    queue.Dequeue();
                }
                // This is local time with no date, e.g. "14:05:09: Started". Invariant culture
                // keeps the digits and separators fixed.
                var now = DateTime.Now;
                queue.Enqueue(now.ToString("HH:mm:ss: ", CultureInfo.InvariantCulture) + info);
            }
        }

        /// <summary>
        /// Get the list of entries, including the "forgotten" entry count
        /// </summary>
        public List<string> Entries
        {
            get
            {
                lock (queue)
                {
                    // Each call returns a fresh copy, so callers can enumerate it without holding
                    // the lock.
                    List<string> infos = new List<string>();
                    // The marker comes first, so the list can hold MaxEntryCount + 1 lines.
                    if (RemovedEntryCount > 0)
                    {
                        infos.Add($"<{RemovedEntryCount} entries removed>");
                    }
                    foreach (string info in queue)
                    {
                        infos.Add(info);
                    }
                    return infos;
                }
            }
        }

        #endregion
    }
}
