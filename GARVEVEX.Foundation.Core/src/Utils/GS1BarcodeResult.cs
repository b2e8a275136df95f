/*
 * Holds a barcode's raw text alongside a map from keys to parsed values, where each key may carry
 * several strings that are printed comma-joined.
 */
using System.Collections.Generic;

namespace GARVEVEX.Foundation.Core.Utils
{
    public class GS1BarcodeResult
    {
        /// <summary>
        /// Only code in the same assembly can assign this.
        /// </summary>
        public string PlainValue { get; internal set; }
        public Dictionary<string, GS1BarcodeResultValue> ParsedValues { get; set; } = new Dictionary<string, GS1BarcodeResultValue>();

        public class GS1BarcodeResultValue
        {
            public GS1BarcodeResultValue(List<string> values)
            {
                Values = values;
            }

            public List<string> Values { get; private set; }
            public override string ToString()
            {
                // For example, Values ["A","B"] prints as "A,B".
                return string.Join(",", Values);
            }
        }
    }
}
