/*
 * Matches scanned barcodes against regular expressions, using either a list set for the barcode's
 * symbology or a shared default list, and builds a BarcodeResult from the outcome. The first
 * matching expression's groups are stored on the result and decide its Success, and if none match
 * the status becomes NoFilterMatch. When no filters are set at all, CreateBarcodeResult returns
 * the new result without touching Success or Status.
 */
using System.Collections.Generic;
using GARVEVEX.Foundation.Core.Interfaces;
using GARVEVEX.Foundation.Core.Utils;
using GARVEVEX.Foundation.Scanning.Enums;
using GARVEVEX.Foundation.Scanning.Models;
using System.Linq;
using System.Text.RegularExpressions;


namespace GARVEVEX.Foundation.Scanning.Utils
{
    public class RegexFilters 
    {
        //----------------------------------------
        // FIELDS
        //----------------------------------------

        private List<Regex> defaultFilters;
        private Dictionary<Symbology, List<Regex>> filterMap;
        /// <summary>
        /// Holds the symbologies already warned about for lacking filters, so each warning is
        /// logged once until the filters are cleared.
        /// </summary>
        private HashSet<Symbology> warningSet;


        private ILoggerService Logger => new PrefixLoggerProxy(nameof(RegexFilters));


        //----------------------------------------
        // CONSTRUCTORS
        //----------------------------------------

        public RegexFilters() {
            InitFilters();
        }

        //----------------------------------------
        // CLEAR
        //----------------------------------------

        public void ClearAllFilters() {
            Logger.Debug("Clear all filters");
            InitFilters();
        }

        private void InitFilters() {
            // Null, not an empty list, marks the absence of default filters, and HasFilters and
            // CreateBarcodeResult rely on that.
            defaultFilters = null;
            filterMap = new Dictionary<Symbology, List<Regex>>();
            warningSet = new HashSet<Symbology>();
        }

        //----------------------------------------
        // CREATE
        //----------------------------------------

        public bool HasFilters {
            get { return defaultFilters != null || filterMap.Count > 0; }
        }

        public void SetFilters(IEnumerable<Regex> filters) {

            // A null or empty sequence clears the defaults; otherwise the sequence is copied into
            // a new list.
            defaultFilters = filters?.Count() > 0 ?
                filters.ToList() : null;

            LogFilterUpate("default", defaultFilters);
        }

        public void SetFilters(Symbology sym, IEnumerable<Regex> filters) {
            
            // Removing the entry lets that symbology fall back to the default list.
            if(filters?.Count() > 0)
                filterMap[sym] = filters.ToList();
            else 
                filterMap.Remove(sym);

            LogFilterUpate(sym.ToString(), GetFilters(sym));
        }

        //----------------------------------------

        public BarcodeResult CreateBarcodeResult(string barcode, Symbology sym, string code=null)  {
            var result = new BarcodeResult(barcode, sym, code);
            if (!HasFilters) {
                return result;
            }

            // A symbology's own list replaces the default entirely. If QR_CODE has list [A] and
            // the default is [B], a barcode matching only B fails.
            var filterList = GetFilters(sym) ?? defaultFilters;

            if(filterList != null) {
                // Filters are tried in order and the loop stops at the first match, so earlier
                // expressions take priority.
                foreach(var filter in filterList) {
                    var match = filter.Match(barcode);
                    if (match.Success) {
                        Logger.Debug($"Match -- barcode:'{barcode}'  type:{sym}  filter:{filter}");
                        result.Groups = match.Groups;
                        break;
                    } 
                    else if (result.Groups == null) {
                        Logger.Debug($"No match -- barcode:'{barcode}'  type:{sym}");
                    }
                }
            } 
            else if (!warningSet.Contains(sym)) {
                warningSet.Add(sym);
                Logger.Warning($"No filter defined for format '{sym}'");
            }

            // Success depends only on whether a match set Groups, and this includes the case where
            // the symbology has no list and there is no default.
            result.Success = result.Groups != null;
            if(!result.Success) {
                result.Status = BarcodeStatus.NoFilterMatch;
            }
            
            return result;
        }


        //----------------

        private IEnumerable<Regex> GetFilters(Symbology sym) {
            return filterMap.ContainsKey(sym) ? filterMap[sym] : null;
        }

        private void LogFilterUpate(string label, IEnumerable<Regex> filters) {
            if (Logger.IsDebugEnabled) {
                if(filters != null) {
                    foreach(var filter in filters) {
                        Logger.Debug($"Add {label} filter: {filter}");
                    }
                }
                else  {
                    Logger.Debug($"Cleared {label} filters");
                }
            }
        }
    }    
}
