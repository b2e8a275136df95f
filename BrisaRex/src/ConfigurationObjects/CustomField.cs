/*
 * Plain data holder that identifies a custom field by ID, record type, sub-record type and field
 * ID.
 */
namespace BrisaRex.ConfigurationObjects
{
	public class CustomField
	{
		public CustomField()
		{
		}

		public int ID { get; set; }
		public string RecordType { get; set; }
		public string SubRecordType { get; set; }
		public string FieldID { get; set; }
	}
}
