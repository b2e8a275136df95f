/*
 * A bin row in a count list; its Status controls both whether the row can be chosen and its text
 * colour.
 */
using Xamarin.Forms;

namespace MisaVio.Models
{
    public class CountBinListViewModel
    {
        /// <summary>
        /// Returns the bin name, so the row shows as its name wherever it is turned into text.
        /// </summary>
        public override string ToString()
        {
            return BinName;
        }

        public string BinName { get; set; }
        public string Status { get; set; }
        public int InternalId { get; set; }
        public int ItemCount { get; set; }

        public bool IsEnabled
        {
            get
            {
                // Only the exact, case-sensitive status "Counted" disables the row; any other
                // status, null included, leaves it enabled.
                return Status != "Counted";
            }
        }

        public Color StatusTextColor
        {
            get
            {
                // Counted bins are green; all others keep the default colour.
                if (Status == "Counted")
                {
                    return Color.Green;
                }
                else
                {
                    return Color.Default;
                }
            }
        }
    }
}
