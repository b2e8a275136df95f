/*
 * Looks up an order by number, narrowed by type, search and wave filters, and can ask for wave
 * data as well.
 */
namespace BrisaRex.RequestMessageObjects
{
    public class OrderInformationRequestMessage : RequestMessage
    {
        public string OrderNumber { get; set; }
        public string TypeFilter { get; set; }
        public string SearchFilter { get; set; }
        public int WaveFilter { get; set; }
        public bool IncludeWaveData { get; set; }
    }
}
