/*
 * Treats every Symbology value except UNKNOWN and NOT_SCANNED as a real symbology.
 */
using GARVEVEX.Foundation.Scanning.Utils;

namespace GARVEVEX.Foundation.Scanning.Models
{
	public static class SymbologyExtension
	{
		public static bool IsSymbology(this Symbology sym)
			=> sym != Symbology.UNKNOWN && sym != Symbology.NOT_SCANNED;
	}
}
