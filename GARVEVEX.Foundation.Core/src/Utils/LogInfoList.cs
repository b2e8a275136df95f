using System.Collections.Generic;
using System.Linq;

namespace GARVEVEX.Foundation.Core.Utils
{
    /// <summary>
    /// List of key value pairs, as strings, with simple output format 'key: value'
    /// </summary>
    public class LogInfoList : List<string>
    {
        /// <summary>
        /// Just <code>Add</code> with reversed parameter order, also for chaining calls.
        /// </summary>
        public LogInfoList AddInfo(string label, string info)
        {
            // Null or empty values are skipped entirely, label included. AddInfo("id","7") adds
            // "id: '7'".
            if (!string.IsNullOrEmpty(info))
            {
                this.Add(label + ": '" + info + "'");
            }
            return this;
        }

        public override string ToString()
        {
            return this.Count == 0 ? "" : string.Join(", ", this);
        }

    }
}
