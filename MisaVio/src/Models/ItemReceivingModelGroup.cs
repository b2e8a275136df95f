/*
 * A titled list of receiving rows for grouped display. Subtitle is not set by the constructor.
 */
using System.Collections.Generic;

namespace MisaVio.Models
{
    public class ItemReceivingModelGroup : List<ItemReceivingListViewModel>
    {
        public ItemReceivingModelGroup(string title, string shortName)
        {
            Title = title;
            ShortName = shortName;
        }

        public string Title { get; set; }

        public string ShortName { get; set; }

        public string Subtitle { get; set; }
    }
}
