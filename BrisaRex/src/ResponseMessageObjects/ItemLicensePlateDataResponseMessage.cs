/*
 * Returns license plate data as a sequence of LicensePlate records.
 */
using BrisaRex.DataObjects;
using System.Collections.Generic;

namespace BrisaRex.ResponseMessageObjects
{
    public class ItemLicensePlateDataResponseMessage : ResponseMessage
    {
        public IEnumerable<LicensePlate> LicensePlateData { get; set; }

    }
}
