namespace BrisaRex
{
    /// <summary>
    /// Identity sent with every HTTP request as the "omwdata" header: serialized to JSON, then
    /// passed through SecurityCommon.EncryptValue.
    /// </summary>
    public class OMWHTTPHeaderData
    {
        public string Company { get; set; }

        public string User { get; set; }

        public string SessionID { get; set; }

        /// <summary>
        /// Connection ID of the caller's status message hub, so the server can send it status
        /// messages while the request runs.
        /// </summary>
        public string RequestorSignalRClientID { get; set; }

        /// <summary>
        /// The request's own data as JSON, for GET requests that carry no body.
        /// </summary>
        public string RequestData { get; set; }
    }
}
