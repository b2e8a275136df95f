namespace GARVEVEX.Foundation.Core.Models
{
    /// <summary>
    /// One translated string of a <see cref="ResourceDictionary"/>.
    /// </summary>
    public class ResourceEntry
    {
        public string ID { get; set; }
        public string Value { get; set; }
        public string SuggestedLength { get; set; }
    }
}
