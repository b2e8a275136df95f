/*
 * Keeps an optional length span per symbology and rejects barcodes whose length falls outside the
 * span set for their symbology. SetFilter adds, replaces or removes a span, and ClearFilters drops
 * them all. CreateBarcodeResultIfFiltered turns a failed check into a failed BarcodeResult with
 * InvalidLength status and returns null otherwise.
 */
using GARVEVEX.Foundation.Core.Interfaces;
using GARVEVEX.Foundation.Core.Utils;
using GARVEVEX.Foundation.Scanning.Enums;
using GARVEVEX.Foundation.Scanning.Models;


namespace GARVEVEX.Foundation.Scanning.Utils
{
    public class LengthFilters 
    {
        //----------------------------------------
        // FIELDS
        //----------------------------------------

        private LengthSpanMap spanMap;

        private ILoggerService Logger => new PrefixLoggerProxy(nameof(LengthFilters));
        
        //----------------------------------------
        // CONSTRUCTORS
        //----------------------------------------

        public LengthFilters() {
            // The map is created here so every member can use it without a null check.
            InitFilters();
        }

        //----------------------------------------
        // CLEAR
        //----------------------------------------

        public void ClearFilters() {
            Logger.Debug("Clear all filters");
            InitFilters();
        }

        private void InitFilters() {
            spanMap = new LengthSpanMap();
        }

        //----------------------------------------
        // CREATE
        //----------------------------------------

        public bool HasFilters {
            get { return spanMap.Count > 0; }
        }

        public void SetFilter(Symbology sym, LengthSpan span) {

            // A null or invalid span acts as a removal request, so passing null for a symbology
            // clears its filter.
            if (span?.IsValid == true)
            {
                // Stores a new LengthSpan built from the argument rather than the caller's own
                // instance.
                spanMap[sym] = new LengthSpan(span);
                Logger.Debug($"Added {sym} -- {span}");
            }
            else if (spanMap.ContainsKey(sym)) 
            {
                spanMap.Remove(sym);
                Logger.Debug($"Removed {sym}");
            }
        }

        /// <summary>
        /// Null means the barcode passed, so callers treat any returned result as a rejection.
        /// </summary>
        public BarcodeResult CreateBarcodeResultIfFiltered(string barcode, Symbology sym, string code=null) {
            if (HasFilters && !IsValidBarcode(barcode, sym))
            {
                return new BarcodeResult(barcode, sym, code){
                    Success = false,
                    Status = BarcodeStatus.InvalidLength
                };
            }

            return null;
        }

        //----------------------------------------

        public LengthSpan GetSpan(Symbology sym) {
            return spanMap.ContainsKey(sym) ? spanMap[sym] : null;
        }

        public bool IsValidBarcode(string barcode, Symbology sym)
        {
            // With no span for the symbology the answer is true, so only symbologies that have a
            // filter can reject a barcode.
            return GetSpan(sym)?.IsValidBarcode(barcode) ?? true;
        }        
    }
}
