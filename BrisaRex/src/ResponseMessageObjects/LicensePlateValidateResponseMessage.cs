/*
 * Returns an existence flag and an integer InternalID for a license plate.
 */
namespace BrisaRex.ResponseMessageObjects
{
    public class  LicensePlateValidateResponseMessage : ResponseMessage
    {
        public bool LicensePlateExists { get; set; }
        public int InternalID { get; set; }
    }
}
