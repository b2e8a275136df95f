/*
 * Returns wave definitions and their wave iterations.
 */
using System.Collections.Generic;
using BrisaRex.DataObjects;

namespace BrisaRex.ResponseMessageObjects
{
    public class WavesDataResponseMessage : ResponseMessage
    {
        /// <summary>
        /// Both collections start empty. Waves maps an int key to that key's list of wave iteration
        /// data.
        /// </summary>
        public WavesDataResponseMessage() : base()
        {
            WaveDefinitions = new List<WaveDefinition>();
            Waves = new Dictionary<int, List<WaveIterationData>>();
        }
        #region Properties
        public List<WaveDefinition> WaveDefinitions { get; set; }
        public Dictionary<int, List<WaveIterationData>> Waves { get; set; }
        #endregion
    }
}
