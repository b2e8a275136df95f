using System.Collections.Generic;
using System.Linq;
using GARVEVEX.Foundation.Core.Extensions;
using GARVEVEX.Foundation.Core.Interfaces;
using GARVEVEX.Foundation.Core.UnityExt;
using GARVEVEX.Foundation.Core.Utils;
using GARVEVEX.Foundation.Scanning.Models;


namespace GARVEVEX.Foundation.Scanning.Utils
{
    /// <summary>
    /// This class defines a set of symoblogy to code mapping and mechanisms that can
    /// be used by derived classes to load the map specific to scanning library
    /// </summary>
    /// <typeparam name="T"> the type of the code this maps symbologies to</typeparam>
    public class SymbologyMap<T> : ISymbologyMap
    {
        // Keep two maps for fast lookups in both directions
        private readonly Dictionary<Symbology, T> symToCode = new Dictionary<Symbology, T>();
        /// <summary>
        /// Both directions must stay one-to-one; AddToMap throws on a duplicate symbology or code.
        /// </summary>
        private readonly Dictionary<T, Symbology> codeToSym = new Dictionary<T, Symbology>();

        //---------

        protected void AddToMap(T code, Symbology sym) {
            // If the second Add throws, the first entry stays, leaving the maps out of step.
            symToCode.Add(sym, code);
            codeToSym.Add(code, sym);
        }

        //---------

        public T GetCode(Symbology sym) {
            // Unsupported symbologies give default(T), which cannot be told apart from a real code
            // equal to default(T).
            return symToCode.ContainsKey(sym) ? symToCode[sym] : default;
        }

        public Symbology GetSymbology(T code) {
            try {
                // The catch covers a null code, which makes ContainsKey throw for reference types.
                return codeToSym.ContainsKey(code) ? codeToSym[code] : Symbology.UNKNOWN;
            } catch {
                return Symbology.UNKNOWN;
            }
        }

        //---------

        public IEnumerable<T> GetCodes() {
            // Copies are returned so callers cannot change the maps or see later additions.
            return codeToSym.Keys.ToList();
        }
        public IEnumerable<Symbology> GetAllSymbologies() {
            return symToCode.Keys.ToList();
        }

        public IEnumerable<T> GetCodes(IEnumerable<Symbology> syms) {
            var set = new HashSet<T>();
            foreach(var sym in syms) {
                var code = GetCode(sym);
                // Drops unsupported symbologies, but also a real code equal to default(T); the set
                // removes duplicates.
                if(!EqualityComparer<T>.Default.Equals(code, default(T)))
                    set.Add(code);
            }

            return set.ToList();
        }

        public IEnumerable<Symbology> GetSymbologies(IEnumerable<T> codes) {
            // Unknown codes map to UNKNOWN and stay in the list, so the output count equals the
            // input count.
            var list = codes?.Select(code => GetSymbology(code)).ToList();
            if(list == null)
                list = new List<Symbology>();

            return list;
        }

        public bool IsSupported(Symbology sym) {
            return symToCode.ContainsKey(sym);
        }

        /// <summary>
        /// Override this in a subclass if the scanning service supports direct filtering of a 
        /// symbology for only those barcodes of a specified string length
        /// </summary>
        /// <param name="sym">the symbolgy being chcked</param>
        /// <returns>true if the scanning service supports length filter, false otherwise</returns>
        public virtual bool HasNativeLengthFilter(Symbology sym) {
            return false;
        }       


        /// <summary>
        /// Logs two comma-separated rows over every Symbology value: names, then "x" for supported
        /// and "+f" for native length filtering.
        /// </summary>
        public void LogCsvData() {
            var logger = Resolver.Resolve<ILoggerService>();
            var syms = EnumUtil.ToEnumerable<Symbology>();
            var symCodes = syms.Select(sym=>sym.ToString());

            var prefix1 = "Symbology";
            void logList(string prefix2, IEnumerable<string> list) {
                var outList = list.ToList();
                // The row label goes first so the two rows line up as CSV columns.
                outList.Insert(0, prefix2);
                logger.Debug(string.Join(",", outList));
            }

            logList(prefix1, symCodes);

            var symSupported = new List<string>();
            void addLogFlagForSymbol(Symbology sym) {
                var flag = "";
                var supported = IsSupported(sym);

                if(supported) {
                    flag = "x";
                    if(HasNativeLengthFilter(sym))
                        flag += "+f";
                }

                symSupported.Add(flag);
            }

            syms.ForEach(x=>addLogFlagForSymbol(x));
            logList(GetType().Name, symSupported);
        }
    }
}
