/*
 * One custom field entry: an ID, field ID, name and value.
 */
namespace BrisaRex.DataObjects
{
    public class CustomFieldData
    {
		public int InternalID { get; set; }
		public string FieldID { get; set; }
		public string FieldName { get; set; }
		public string FieldValue { get; set; }
    }
}
