/*
 * Returns the wave definition filter data entries.
 */
using System.Collections.Generic;
using BrisaRex.DataObjects;

namespace BrisaRex.ResponseMessageObjects
{
    public class WaveDefinitionFilterResponseMessage : ResponseMessage
    {
        public IEnumerable<WaveDefinitionFilterData> WaveDefinitions { get; set; }
    }
}
