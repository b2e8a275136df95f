using System.Collections.Generic;

namespace MisaVio.DataObjects
{
    public class WorkflowPrintingSettings
    {
        public WorkflowPrintingSettings()
        {
            // Both maps start empty and have private setters, so they can be filled but never
            // swapped out or set to null.
            OrderPrintOptions = new Dictionary<string, OrderPrintOption>();
            // Outer key is the order type and inner key is the reason code; look up the type
            // first, then the code.
            OrderEventPrintOptions = new Dictionary<string, Dictionary<string, OrderPrintOption>>();
        }

        /// <summary>
        /// Should we do print out from the workflow
        /// </summary>
        public bool WorkflowPrintingEnabled { get; set; }

        /// <summary>
        /// What printing option should we use
        /// </summary>
        public string WorkflowOptionToPrint { get; set; }

        /// <summary>
        /// dictionary keyed by object type. If a type is present, we have secial settings
        /// </summary>
        public Dictionary<string, OrderPrintOption> OrderPrintOptions { get; private set; }

        /// <summary>
        /// Print events by order type. A dictionary of objects per type, keyed by reason code
        /// </summary>
        public Dictionary<string, Dictionary<string, OrderPrintOption>> OrderEventPrintOptions { get; private set; }
    }
}
