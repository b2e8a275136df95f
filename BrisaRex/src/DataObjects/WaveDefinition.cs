/*
 * Describes a wave definition: its id and name, how its iterations run, assigned users and user
 * groups, location, active and append flags, saved search id, and timing data. IterationType is
 * worked out from the NetSuiteIterationType string when that holds text, and from a privately
 * stored value only when it does not.
 */
using System;
using System.Collections.Generic;

namespace BrisaRex.DataObjects
{
    public class WaveDefinition
    {
        /// <summary>
        /// Adhoc is the first member, so the stored value starts as Adhoc if never set.
        /// </summary>
        public enum WaveIterationType { Adhoc, Time, Interval }

        #region NetSuite Wave Type Values

        private const string AdhocWaveType = "Ad Hoc";
        private const string ScheduleWaveType = "Schedule";
        private const string IntervalWaveType = "Interval";

        #endregion

        /// <summary>
        /// Backing value for IterationType, used only while NetSuiteIterationType is null, empty or
        /// whitespace.
        /// </summary>
        private WaveIterationType waveIterationType;

        public int InternalID { get; set; }

        public string DefinitionName { get; set; }

        /// <summary>
        /// Maps "Ad Hoc" to Adhoc, "Schedule" to Time and "Interval" to Interval by exact,
        /// case-sensitive match; any other text gives Adhoc. For example, "interval" gives Adhoc,
        /// and setting Interval has no effect on the result while NetSuiteIterationType holds
        /// "Schedule", which still gives Time.
        /// </summary>
        public WaveIterationType IterationType
        {
            get
            {
                // First check if Netsuite data is available
                if (!string.IsNullOrWhiteSpace(this.NetSuiteIterationType))
                {
                    if (this.NetSuiteIterationType == AdhocWaveType)
                    {
                        return WaveIterationType.Adhoc;
                    }
                    else if (this.NetSuiteIterationType == ScheduleWaveType)
                    {
                        return WaveIterationType.Time;
                    }
                    else if (this.NetSuiteIterationType == IntervalWaveType)
                    {
                        return WaveIterationType.Interval;
                    }
                    else
                    {
                        return WaveIterationType.Adhoc;
                    }
                }
                else
                {
                    return this.waveIterationType;
                }
            }
            // The setter only stores the value; whenever NetSuiteIterationType has text, the
            // getter ignores it.
            set
            {
                this.waveIterationType = value;
            }
        }

        public string NetSuiteIterationType { get; set; }

        /// <summary>
        /// Neither list is created here, so Users and UserGroups are null until assigned.
        /// </summary>
        public List<string> Users { get; set; }

        public List<int> UserGroups { get; set; }

        public int Location { get; set; }

        public bool IsActive { get; set; }

        public bool Append { get; set; }

        public string SavedSearchID { get; set; }

        public WaveDefinitionTimingData TimingData { get; set; }
    }
}
