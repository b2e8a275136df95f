/*
 * Returns a status string and raw print data produced by a custom page submit.
 */
using BrisaRex.DataObjects;
using System.Collections.Generic;

namespace BrisaRex.ResponseMessageObjects
{
    public class CustomPageSubmitResponseMessage : ResponseMessage
    {
        public string Status {get;set;}
        public IEnumerable<RawPrintData> PrintData { get; set; }

    }
}
