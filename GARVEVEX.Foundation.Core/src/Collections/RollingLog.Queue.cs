using System.Collections.Generic;

namespace GARVEVEX.Foundation.Core.Collections
{
    public partial class RollingLog
    {
        /// <summary>
        /// The kept entries, oldest first; also the lock object of Add and Entries.
        /// </summary>
        private readonly Queue<string> queue = new Queue<string>();
    }
}
