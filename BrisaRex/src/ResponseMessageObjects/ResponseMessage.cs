/*
 * Base for replies. It holds the requesting SignalR client ID, an error flag and code, an error
 * message and extra error data, all at type defaults until set.
 */
using System;
using BrisaRex.DataObjects;
using BrisaRex.RequestMessageObjects;

namespace BrisaRex.ResponseMessageObjects
{
    public class ResponseMessage
    {
        #region Properties
        public string RequestingSignalRClientID { get; set; }
        public bool Error { get; set; }
        public Int32 ErrorCode { get; set; }
        public string ErrorMessage { get; set; }
        public string ErrorData { get; set; }
        #endregion

    }
}
