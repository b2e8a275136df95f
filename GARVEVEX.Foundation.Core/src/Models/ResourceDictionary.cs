using System.Collections.Generic;

namespace GARVEVEX.Foundation.Core.Models
{
    /// <summary>
    /// The stored resources file (XML): its language, the time stamp of its content and the
    /// translated entries.
    /// </summary>
    public class ResourceDictionary
    {
        public string Language { get; set; }
        public string TStamp { get; set; }
        public List<ResourceEntry> Entries { get; set; }
    }
}
