/*
 * A titled list of put-away rows for grouped display. Subtitle is not set by the constructor.
 */
using System.Collections.Generic;

namespace MisaVio.Models
{
    public class ItemPutAwayModelGroup : List<ItemPutAwayListViewModel>
    {
        public ItemPutAwayModelGroup(string title, string shortName)
        {
            Title = title;
            ShortName = shortName;
        }

        public string Title { get; set; }

        public string ShortName { get; set; }

        public string Subtitle { get; set; }
    }
}
