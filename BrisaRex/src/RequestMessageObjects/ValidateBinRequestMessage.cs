/*
 * Request carrying a bin name to validate.
 */
namespace BrisaRex.RequestMessageObjects
{
    public class ValidateBinRequestMessage : RequestMessage
    {
        public string BinName { get; set; }
    }
}
