using SQLite;

namespace GARVEVEX.Foundation.Core.Models
{
    /// <summary>
    /// A row of the key/value store's KeyValuePair table.
    /// </summary>
    [Table("KeyValuePair")]
    public class KeyValuePair
    {
        [PrimaryKey]
        public string Key { get; set; }
        public string Value { get; set; }
    }
}
