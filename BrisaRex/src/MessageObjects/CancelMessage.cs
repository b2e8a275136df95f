/*
 * Request carrying a list of internal IDs to cancel, plus the base request fields.
 */
using System;
using System.Collections.Generic;
using BrisaRex.RequestMessageObjects;

namespace BrisaRex.MessageObjects
{
    public class CancelMessage : RequestMessage
    {
        public List<Int32> InternalIDs { get; set; }
    }
}
