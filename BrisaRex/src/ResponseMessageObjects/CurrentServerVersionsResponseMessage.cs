/*
 * Returns three strings: server version, sales-system integration version and sales-system account
 * number.
 */
namespace BrisaRex.ResponseMessageObjects
{
    public class CurrentServerVersionsResponseMessage : ResponseMessage
    {
        public string ServerVersion { get; set; }
        public string SalesSystemIntegrationVersion { get; set; }
        public string SalesSystemAccountNumber { get; set; }

    }
}
