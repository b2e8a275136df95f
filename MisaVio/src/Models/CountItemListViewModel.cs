/*
 * An item row in a count list that holds counted and expected quantities as ready-made text.
 */
namespace MisaVio.Models
{
    public class CountItemListViewModel
    {
        public string ItemName { get; set; }
        public string UPC { get; set; }
        public string ItemDescription { get; set; }
        public string CountedQuantityText { get; set; }
        public string ExpectedQuantityText { get; set; }
        public bool ShowExpectedCount
        {
            get
            {
                // The expected count is hidden when its text is null, empty or whitespace, so
                // setting ExpectedQuantityText to "" hides it.
                if (string.IsNullOrWhiteSpace(ExpectedQuantityText))
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }
    }
}
