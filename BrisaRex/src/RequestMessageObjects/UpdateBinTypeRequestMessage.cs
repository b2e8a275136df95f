/*
 * Changes one bin's type, giving the bin and its location by ID.
 */
namespace BrisaRex.RequestMessageObjects
{
    public class UpdateBinTypeRequestMessage : RequestMessage
    {
        public int BinId { get; set; }
 
        public string BinType { get; set; }

        public int LocationId { get; set; }
    }
}
