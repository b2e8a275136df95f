/*
 * Request that wraps one device debug event with the base request fields.
 */
using BrisaRex.DataObjects;
using BrisaRex.RequestMessageObjects;

namespace BrisaRex.MessageObjects
{
    public class DeviceDebugEventMessage : RequestMessage
    {
        public DeviceDebugEventData DebugEvent { get; set; }
    }
}
