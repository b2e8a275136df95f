/*
 * Holds one scan outcome: text, status, symbology, the scanning library's code and the regex
 * capture groups, with FilterStatus derived from these on each read. The constructors build a
 * success from text, a failure from a status, or a copy whose Groups refers to the same collection
 * object.
 */
using System.Text.RegularExpressions;
using GARVEVEX.Foundation.Scanning.Enums;

namespace GARVEVEX.Foundation.Scanning.Models
{
	public class BarcodeResult
	{
		public string Barcode { get; set; }
		public bool Success { get; set; }
		public BarcodeStatus Status { get; set; }
		public Symbology Symbology { get; set; }
		public string LibCode { get; set; } // scanner lib barcode result
		public GroupCollection Groups { get; set; } // regex named capture groups
		/// <summary>
		/// Checked in order: empty text gives NotChecked, success without groups gives
		/// NoFiltersDefined, failure with text gives NoFilterMatch, and success with groups gives
		/// FilterMatch.
		/// </summary>
		public FilterStatus FilterStatus
		{
			get
			{
				if (string.IsNullOrEmpty(Barcode))
					return FilterStatus.NotChecked;
				if (Success && Groups == null)
					return FilterStatus.NoFiltersDefined;
				if (!Success)
					return FilterStatus.NoFilterMatch;
				return FilterStatus.FilterMatch;
			}
		}

		public BarcodeResult() { }

		/// <summary>
		/// Copies everything, including Status.
		/// </summary>
		public BarcodeResult(BarcodeResult br)
		{
			Barcode = br.Barcode;
			Success = br.Success;
			Status = br.Status;
			Symbology = br.Symbology;
			LibCode = br.LibCode;
			Groups = br.Groups;
		}

		public BarcodeResult(string barcode, Symbology sym = Symbology.UNKNOWN, string code = null)
		{
			Success = true;
			Status = BarcodeStatus.OK;
			Barcode = barcode;
			Symbology = sym;
			LibCode = code;
		}

		/// <summary>
		/// Barcode stays null here, so FilterStatus reports NotChecked whatever the status; Success
		/// is true only for OK.
		/// </summary>
		public BarcodeResult(BarcodeStatus status, Symbology sym = Symbology.UNKNOWN, string code = null)
		{
			Status = status;
			Success = status == BarcodeStatus.OK;
			Symbology = sym;
			LibCode = code;
		}
	}
}
