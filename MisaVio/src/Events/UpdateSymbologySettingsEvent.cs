/*
 * Prism pub/sub event carrying one SymbologySettings payload to subscribers.
 */
using MidaDor.Symbology;
using Prism.Events;

namespace MisaVio.Events
{
    public class UpdateSymbologySettingsEvent : PubSubEvent<SymbologySettings>
    {
    }
}
