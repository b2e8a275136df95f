/*
 * A lookup result aimed at a named control, with a single value, an internal ID and an optional
 * list of values.
 */
using System.Collections.Generic;

namespace BrisaRex.DataObjects
{
	public class DataLookupControlResponse
	{
		public string DestinationControl { get; set; }
		public string ControlData { get; set; }
		public int ControlInternalID { get; set; }
		public IEnumerable<string> ControlDataList { get; set; }
	}

}
