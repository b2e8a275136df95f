/*
 * Holds a fixed table of minimum and maximum barcode lengths per symbology, built once in the
 * static constructor. GetLimits hands out a new LengthSpan built from the table entry, or from a 1
 * to 9999 default for symbologies not in the table. WarnIfOutsideLimits logs a warning when a
 * requested span reaches past a table entry. Neither method changes the table, so it stays as
 * built.
 */
using System.Collections.Generic;
using GARVEVEX.Foundation.Core.Interfaces;
using GARVEVEX.Foundation.Scanning.Models;


namespace GARVEVEX.Foundation.Scanning.Utils
{
    public static class LengthLimits
    {
        private static readonly Dictionary<Symbology, LengthSpan> map;
        /// <summary>
        /// Used only by GetLimits. For example, EAN_13 has no entry, so GetLimits(EAN_13) yields a
        /// span built from 1 to 9999.
        /// </summary>
        private static readonly LengthSpan defaultLimits = new LengthSpan(1, 9999);


        static LengthLimits() {
            map = new Dictionary<Symbology, LengthSpan> {
                //      NAME                                   MIN     MAX
                { Symbology.AZTEC,                   new LengthSpan(1, 3832) },
                { Symbology.POSTAL_CHINA,            new LengthSpan(4,   80) },
                { Symbology.CODABAR,                 new LengthSpan(2,   60) },
                { Symbology.CODABLOCK_A,             new LengthSpan(1, 2048) },
                { Symbology.CODABLOCK_F,             new LengthSpan(1, 2048) },
                { Symbology.CODE_11,                 new LengthSpan(1,   80) },
                { Symbology.CODE_128,                new LengthSpan(1,   80) },
                { Symbology.CODE_39,                 new LengthSpan(1,   48) },
                { Symbology.CODE_93,                 new LengthSpan(1,   80) },
                { Symbology.CODE_25,                 new LengthSpan(4,   80) },
                { Symbology.DATA_MATRIX,             new LengthSpan(1, 3116) },
                { Symbology.GS1_128,                 new LengthSpan(1,   80) },
                { Symbology.HANXIN,                  new LengthSpan(1, 6000) },
                { Symbology.POSTAL_KOREA,            new LengthSpan(4,   48) },
                { Symbology.INTERLEAVED_2_OF_5,      new LengthSpan(2,   80) },
                { Symbology.STANDARD_2_OF_5,         new LengthSpan(4,   48) },
                { Symbology.MATRIX_2_OF_5,           new LengthSpan(4,   80) },
                { Symbology.MAXICODE,                new LengthSpan(1,  150) },
                { Symbology.MICRO_PDF,               new LengthSpan(1, 2750) },
                { Symbology.MSI_PLESSEY,             new LengthSpan(4,   48) },
                { Symbology.PDF_417,                 new LengthSpan(1, 2750) },
                { Symbology.QR_CODE,                 new LengthSpan(1, 7089) },
                { Symbology.GS1_DATABAR_EXPANDED,    new LengthSpan(1,   80) },
                { Symbology.TELEPEN,                 new LengthSpan(1,   60) },

            };
        }


        public static LengthSpan GetLimits(Symbology sym) {
            // Returns a new instance on each call rather than the table's own object.
            return new LengthSpan(GetLimitSpan(sym));
        }

        public static void WarnIfOutsideLimits(ILoggerService logger, Symbology sym, LengthSpan spanToChk) {
            // Only table entries are checked, so a symbology that falls back to the default never
            // triggers a warning here.
            if (map.ContainsKey(sym))
            {
                var limit = map[sym];
                // Either bound past the limit warns. For CODE_39 (1 to 48), a span of 1 to 60
                // warns because 60 exceeds 48, while 2 to 40 does not.
                if(spanToChk.Min < limit.Min || spanToChk.Max > limit.Max)
                    logger.Warning($"Symbology {sym} span ({spanToChk}) is outside limit ({limit})");
            }
        }
        

        //----------------

        private static LengthSpan GetLimitSpan(Symbology sym) {
            return map.ContainsKey(sym) ? map[sym] : defaultLimits;
        }
    }
}
