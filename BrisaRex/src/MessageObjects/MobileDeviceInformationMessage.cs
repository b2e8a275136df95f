/*
 * Request that sends device information alongside the base request fields.
 */
using BrisaRex.DataObjects;
using BrisaRex.RequestMessageObjects;

namespace BrisaRex.MessageObjects
{
    public class MobileDeviceInformationMessage : RequestMessage
    {
        public MobileDeviceInformation DeviceInformation { get; set; }
    }
}
