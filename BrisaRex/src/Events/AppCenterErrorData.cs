/*
 * Bundles a failed request's category, the caught exception, a message, and the request and
 * response objects as the payload of AppCenterRequestErrorEvent. Every value is set once by the
 * constructor, and the private setters keep it read-only afterwards.
 */
using System;

namespace BrisaRex.Events
{
    public class AppCenterErrorData
    {
        #region Constructor
        public AppCenterErrorData(RequestError error, Exception caughtException, string message, Object request, Object response)
        {
            Error = error;
            CaughtException = caughtException;
            Message = message;
            Request = request;
            Response = response;
        }
        #endregion
        #region Nested Enums
        /// <summary>
        /// Names the request area that an error belongs to. The error is stored in the Error
        /// property.
        /// </summary>
        public enum RequestError
        {
            AssignedJobs,
            Configuration,
            Count,
            CustomPage,
            Generic,
            Inventory,
            LicensePlate,
            Login,
            Lookup,
            Manufacture,
            Move,
            Picking,
            Receiving,
            Resume,
            Validation,
            Default
        }
        #endregion

        #region Properties
        public RequestError Error { get; private set; }
        public Exception CaughtException { get; private set; }
        public string Message { get; private set; }
        /// <summary>
        /// Request and Response are typed as object, so any request or response message can be
        /// attached as is.
        /// </summary>
        public object Request { get; private set; }
        public object Response { get; private set; }
        #endregion
    }
}
