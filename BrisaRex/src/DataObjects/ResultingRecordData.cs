/*
 * Holds the id and reference number of a record produced by an operation.
 */
namespace BrisaRex.DataObjects
{
    public class ResultingRecordData
    {
        public int InternalID { get; set; }

        public string ReferenceNumber { get; set; }
    }
}
