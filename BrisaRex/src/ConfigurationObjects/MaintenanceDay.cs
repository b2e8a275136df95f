/*
 * Pairs a day of the week with a DateTime value and carries no logic.
 */
using System;

namespace BrisaRex.ConfigurationObjects
{
    public class MaintenanceDay
    {
        public DayOfWeek Day { get; set; }

        public DateTime Time { get; set; }

        public MaintenanceDay()
        {

        }
    }
}
