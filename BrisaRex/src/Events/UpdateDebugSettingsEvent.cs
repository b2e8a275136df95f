/*
 * Prism event that passes a MobileDebugSettingsResponseMessage to its subscribers.
 */
using BrisaRex.ResponseMessageObjects;
using Prism.Events;

namespace BrisaRex.Events
{
    public class UpdateDebugSettingsEvent : PubSubEvent<MobileDebugSettingsResponseMessage>
    {
    }
}
