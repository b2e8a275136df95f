using System.Collections.Generic;
using GARVEVEX.Foundation.Scanning.Models;

namespace GARVEVEX.Foundation.Scanning.Utils
{
    /// <summary>
    /// Describes which <see cref="Models.Symbology"/> values a scanner supports.
    /// </summary>
    public interface ISymbologyMap
    {
        IEnumerable<Symbology> GetAllSymbologies();
        bool IsSupported(Symbology sym);
        /// <summary>
        /// True when the device itself can filter scans of this type by code length.
        /// </summary>
        bool HasNativeLengthFilter(Symbology sym);
    }
}
