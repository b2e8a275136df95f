/*
 * Sales system notification that adds a wave definition to the company and authentication fields.
 */
using BrisaRex.DataObjects;

namespace BrisaRex.MessageObjects
{
    public class WaveDefinitionNotificationMessage : SalesSystemEventMessage
    {
        public WaveDefinition Definition { get; set; }
    }
}
