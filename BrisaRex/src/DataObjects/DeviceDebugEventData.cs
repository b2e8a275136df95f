/*
 * One debug event from a device: time, current user, message and message type.
 */
using System;

namespace BrisaRex.DataObjects
{
    public class DeviceDebugEventData
    {
		public DateTime EventTime { get; set; }
		public string CurrentUser { get; set; }
		public string Message { get; set; }
		public string MessageType { get; set; }
	}
}
