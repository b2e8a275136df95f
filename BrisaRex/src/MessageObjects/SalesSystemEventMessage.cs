/*
 * Base for sales system notifications, identifying the company and an authentication code.
 */
namespace BrisaRex.MessageObjects
{
    public class SalesSystemEventMessage
    {
        public string CompanyName { get; set; }
        public string AuthenticationCode { get; set; }
    }
}
