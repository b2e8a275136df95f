/*
 * Groups assigned job rows under a title and short name by being a list of those rows itself, so
 * the group and its rows are one object; Subtitle is set separately.
 */
using System.Collections.Generic;

namespace MisaVio.Models
{
    public class AssignedJobGroupModel : List<AssignedJobListViewModel>
    {
        public AssignedJobGroupModel(string title, string shortName)
        {
            Title = title;
            ShortName = shortName;
        }

        public string Title { get; set; }
        public string ShortName { get; set; }

        public string Subtitle { get; set; }
    }
}
