/*
 * Reply to a bin check, giving whether the bin is valid along with a list of locations.
 */
using System.Collections.Generic;
using BrisaRex.DataObjects;

namespace BrisaRex.ResponseMessageObjects
{
    public class ValidateBinResponseMessage : ResponseMessage
    {
        #region Properties
        public bool IsValid { get; set; }
        public IEnumerable<Location> LocationList { get; set; }
        #endregion
     
    }
}
