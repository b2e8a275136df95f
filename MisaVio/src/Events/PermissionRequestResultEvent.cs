/*
 * Prism pub/sub event whose payload is a single boolean result.
 */
using Prism.Events;

namespace MisaVio.Events
{
    public class PermissionRequestResultEvent : PubSubEvent<bool>
    {
    }
}
