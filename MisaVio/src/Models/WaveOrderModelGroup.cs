/*
 * Observable list of OrderListViewModel rows that also carries a wave's title, definition and
 * iteration details, so the wave can be shown as one group header with its orders. The constructor
 * only copies the header values and leaves the collection empty for the caller to fill.
 */
using System;
using System.Collections.ObjectModel;

namespace MisaVio.Models
{
    public class WaveOrderModelGroup : ObservableCollection<OrderListViewModel>
    {
        /// <summary>
        /// Starts with no orders; add them afterwards to populate the group.
        /// </summary>
        public WaveOrderModelGroup(string title, string shortName, string definitionName, int definitionId, int iterationId, DateTime iterationCreationDateTime)
        {
            Title = title;
            ShortName = shortName;
            DefinitionName = definitionName;
            DefinitionId = definitionId;
            IterationId = iterationId;
            IterationCreationDateTime = iterationCreationDateTime;
        }
        public string Title { get; set; }
        public string ShortName { get; set; }
        public string DefinitionName { get; set; }
        public int DefinitionId { get; set; }
        public int IterationId { get; set; }
        public DateTime IterationCreationDateTime { get; set; }
    }
}
