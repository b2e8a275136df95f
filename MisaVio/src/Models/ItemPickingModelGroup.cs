/*
 * Groups pick list rows under a title and short name, the group being the list of rows itself. The
 * constructor does not set Subtitle.
 */
using System.Collections.Generic;

namespace MisaVio.Models
{
    public class ItemPickingModelGroup : List<ItemPickingListViewModel>
    {
        public ItemPickingModelGroup(string title, string shortName)
        {
            Title = title;
            ShortName = shortName;
        }

        public string Title { get; set; }

        public string ShortName { get; set; }

        public string Subtitle { get; set; }

    }
}
