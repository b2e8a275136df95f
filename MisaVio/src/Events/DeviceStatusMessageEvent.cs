/*
 * Defines a one-string message class and a Prism event that carries it as payload.
 */
using Prism.Events;
using MisaVio.ViewModels;

namespace MisaVio.Events
{
    public class DeviceStatusMessage
    {
        public string Message { get; set; }
    }
    public class DeviceStatusMessageEvent : PubSubEvent<DeviceStatusMessage> { }
}
