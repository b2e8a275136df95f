/*
 * One submitted control value, with the record ID, column name and column type it is stored under.
 */
namespace BrisaRex.DataObjects
{
	public class CustomScreenSubmittedControlData
	{
		public string ControlName { get; set; }
		public string ControlData { get; set; }
		public int SalesSystemInternalID { get; set; }
		public string SalesSystemColumnName { get; set; }
		public string SalesSystemColumnType { get; set; }
	}
}
