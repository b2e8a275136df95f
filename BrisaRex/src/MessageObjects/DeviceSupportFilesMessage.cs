/*
 * Request that carries files as raw bytes, keyed by a string name.
 */
using System.Collections.Generic;
using BrisaRex.RequestMessageObjects;

namespace BrisaRex.MessageObjects
{
    public class DeviceSupportFilesMessage : RequestMessage
    {
        public Dictionary<string, byte[]> Files { get; set; }
    }
}
