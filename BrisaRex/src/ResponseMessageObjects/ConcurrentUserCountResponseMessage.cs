/*
 * Carries one integer, the concurrent user count, over ResponseMessage.
 */
namespace BrisaRex.ResponseMessageObjects
{
    public class ConcurrentUserCountResponseMessage : ResponseMessage
    {
        public int ConcurrentUserCount { get; set; }
}
}
