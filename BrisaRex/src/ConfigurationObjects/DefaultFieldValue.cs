/*
 * Plain data holder pairing a record type and field ID with a default value string.
 */
namespace BrisaRex.ConfigurationObjects
{
	public class DefaultFieldValue
	{
		public DefaultFieldValue()
		{

		}


		public string RecordType { get; set; }
		public string FieldID { get; set; }
		public string DefaultValue { get; set; }
	}
}
