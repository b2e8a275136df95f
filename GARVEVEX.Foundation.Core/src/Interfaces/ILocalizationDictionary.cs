/*
 * Contract for looking up strings by key and returning all resources as a dictionary.
 */
using System.Collections.Generic;

namespace GARVEVEX.Foundation.Core.Interfaces
{
    public interface ILocalizationDictionary
    {
        string GetString(string key);
        Dictionary<string, string> getAllResources();
    }
}
