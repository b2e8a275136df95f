/*
 * LengthSpan bounds barcode length, and LengthSpanMap keeps one span per symbology. The map always
 * stores its own copies, so later edits to a caller's span object do not change the map.
 */
using System.Collections.Generic;
using GARVEVEX.Foundation.Scanning.Utils;
using GARVEVEX.Foundation.Core.Extensions;

namespace GARVEVEX.Foundation.Scanning.Models
{
	public class LengthSpan
	{
		/// <summary>
		/// A span counts as set only when 1 &lt;= Min &lt;= Max; the default (0, 0) is not set.
		/// </summary>
		public bool IsValid =>
			Min > 0 && Min <= Max;
		public LengthSpan() { }
		public LengthSpan(int min, int max)
		{
			Min = min;
			Max = max;
		}

		public LengthSpan(LengthSpan bs)
		{
			Min = bs.Min;
			Max = bs.Max;
		}

		public int Min { get; set; }
		public int Max { get; set; }

		public bool IsValidBarcode(string barcode)
		{
			if (string.IsNullOrEmpty(barcode))
				return false;
			// An unset span accepts any non-empty barcode; with (8, 13), a 10-character barcode
			// passes and a 14-character one fails.
			return !IsValid || (barcode.Length >= Min && barcode.Length <= Max);
		}

		public override string ToString()
			=> $"({Min}, {Max})";
	}

	public class LengthSpanMap : Dictionary<Symbology, LengthSpan>
	{
		public LengthSpanMap() { }
		/// <summary>
		/// Deep copy: each span is duplicated, not shared with the source map.
		/// </summary>
		public LengthSpanMap(LengthSpanMap spanMap)
			=> spanMap.ForEach(x => Add(x.Key, new LengthSpan(x.Value)));

		/// <summary>
		/// A null or unset span removes any existing entry for the symbology and returns false
		/// instead of storing it.
		/// </summary>
		public bool SetLengthSpan(Symbology sym, LengthSpan span)
		{
			if (span == null || !span.IsValid)
			{
				Remove(sym);
				return false;
			}
			this[sym] = new LengthSpan(span);
			return true;
		}

		public LengthSpan GetLengthSpan(Symbology sym)
		{
			if (!ContainsKey(sym))
				return null;
			return this[sym];
		}
	}
}
