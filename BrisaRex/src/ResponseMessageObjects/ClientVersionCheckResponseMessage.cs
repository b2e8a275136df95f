/*
 * Returns a client-version validity flag and a pre-production system flag.
 */
namespace BrisaRex.ResponseMessageObjects
{
    public class  ClientVersionCheckResponseMessage : ResponseMessage
    {
        public bool IsValid { get; set; }
        public bool IsPreProductionSystem { get; set; }

    }
}
