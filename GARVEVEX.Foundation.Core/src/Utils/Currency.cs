/*
 * Rounds and formats decimal amounts with one process-wide precision and midpoint rule; the static
 * constructor sets 2 places and away-from-zero rounding. Setting Precision rebuilds both format
 * strings, so rounding and formatting always use the same number of places.
 */
using GARVEVEX.Foundation.Core.Interfaces;
using System;
using System.Globalization;

namespace GARVEVEX.Foundation.Core.Utils
{
    public static class Currency
    {
        private static int _precision;
        static Currency()
        {
            Precision = 2;
            BankersRoundingEnabled = false;
        }

        public static bool BankersRoundingEnabled
        {
            get
            {
                return MidpointRounding == MidpointRounding.ToEven;
            }
            set
            {
                // With Precision 2, 2.345 rounds to 2.35 by default and to 2.34 with bankers
                // rounding.
                MidpointRounding = value ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero;
            }
        }
        private static MidpointRounding MidpointRounding { get; set; }

        public static int Precision
        {
            get
            {
                return _precision;
            }
            set
            {
                _precision = value;
                CurrencyDataFmt = $"F{_precision}";
                CurrencyViewFmt = $"N{_precision}";
            }
        }

        private static string CurrencyDataFmt { get; set; }
        private static string CurrencyViewFmt { get; set; }

        public static decimal RoundCurrency(this decimal dval) => Math.Round(dval, Precision, MidpointRounding);

        /// <summary>
        /// Display text uses the N format in the current culture, which adds group separators.
        /// ToCurrencyData uses the F format in the invariant culture, so 1234.5 gives 1234.50.
        /// </summary>
        public static string ToCurrency(this decimal dval) => RoundCurrency(dval).ToString(CurrencyViewFmt);

        public static string ToCurrencyData(this decimal dval) => RoundCurrency(dval).ToString(CurrencyDataFmt, CultureInfo.InvariantCulture);

        /// <summary>
        /// Returns 0 when StringUtil cannot parse the text.
        /// </summary>
        public static decimal ToDecimal(string str) => StringUtil.ToDecimal(str, out decimal retVal) ? retVal : 0m;
    }
}
