/*
 * Contract for reporting named events whose properties come either as one key/value pair or as a
 * dictionary, with an optional single flag.
 */
using System.Collections.Generic;

namespace GARVEVEX.Foundation.Core.Interfaces
{
    public interface IAppCenterReporterService
    {
        void AddEvent(string eventName, string paramKey, string paramValue, bool single = false);
        void AddEvent(string eventName, Dictionary<string, string> properties, bool single = false);
    }
}
