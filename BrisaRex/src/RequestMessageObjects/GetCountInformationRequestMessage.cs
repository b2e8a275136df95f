/*
 * Asks for count information by count number within one location.
 */
namespace BrisaRex.RequestMessageObjects
{
    public class GetCountInformationRequestMessage : RequestMessage
    {
        public int LocationID { get; set; }
        public string CountNumber { get; set; }
    }
}
