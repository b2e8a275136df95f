/*
 * Presents one BarcodeScanData for display, and a null scan is allowed. With a null scan, Barcode
 * returns null, the text properties return empty strings and IsMultiPart returns false. A scan
 * counts as multi-part whenever MultiPartData is present. ItemIdentifier, LotNumber,
 * ExpirationDate and SerialNumber are read straight from MultiPartData and fall back to an empty
 * string for a single-part scan. ExpirationDate is passed on as the stored text and is not parsed
 * into a date.
 */
using MisaVio.DataObjects;

namespace MisaVio.Models
{
    public class BarcodeScanModel
    {
        /// <summary>
        /// Set once in the constructor; may be null, which every property below allows for.
        /// </summary>
        private readonly BarcodeScanData scanData;

        public BarcodeScanModel(BarcodeScanData barcodeScanData)
        {
            scanData = barcodeScanData;
        }

        public string Barcode
        {
            get
            {
                // The null-conditional gives null, not an empty string, when there is no scan,
                // unlike the other text properties.
                return scanData?.BarcodeData;
            }
        }

        public string IsMultiPartText
        {
            get
            {
                // Three results: "" with no scan, "No" for a single-part scan, "Yes" when
                // multi-part data is attached.
                if (scanData != null)
                {
                    if (scanData.MultiPartData == null)
                    {
                        return "No";
                    }
                    else
                    {
                        return "Yes";
                    }
                }
                else
                {
                    return ""; ;
                }

            }
        }

        /// <summary>
        /// The same test as IsMultiPartText as a bool; a missing scan and a single-part scan both
        /// give false.
        /// </summary>
        public bool IsMultiPart
        {
            get
            {
                if (scanData != null)
                {
                    if (scanData.MultiPartData == null)
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
                else
                {
                    return false; ;
                }

            }
        }

        public string ItemIdentifier
        {
            get
            {
                if (scanData != null)
                {
                    if (scanData.MultiPartData !=  null)
                    {
                        // The value is returned unchanged; the empty-string fallback covers only a
                        // missing scan or missing multi-part data.
                        return scanData.MultiPartData.ItemIdentifier;
                    }
                    else
                    {
                        return "";
                    }
                }
                else
                {
                    return ""; ;
                }

            }
        }

        public string LotNumber
        {
            get
            {
                if (scanData != null)
                {
                    if (scanData.MultiPartData != null)
                    {
                        return scanData.MultiPartData.LotNumber;
                    }
                    else
                    {
                        return "";
                    }
                }
                else
                {
                    return ""; ;
                }

            }
        }

        public string ExpirationDate
        {
            get
            {
                if (scanData != null)
                {
                    if (scanData.MultiPartData != null)
                    {
                        return scanData.MultiPartData.ExpirationDate;
                    }
                    else
                    {
                        return "";
                    }
                }
                else
                {
                    return ""; ;
                }

            }
        }

        public string SerialNumber
        {
            get
            {
                if (scanData != null)
                {
                    if (scanData.MultiPartData != null)
                    {
                        return scanData.MultiPartData.SerialNumber;
                    }
                    else
                    {
                        return "";
                    }
                }
                else
                {
                    return ""; ;
                }

            }
        }
    }
}
