/*
 * Groups saved session entries into a list with a title and a short name, plus a subtitle that is
 * set after construction.
 */
using BrisaRex.DataObjects;
using System.Collections.Generic;

namespace MisaVio.Models
{
    public class SavedSessionInfoModelGroup : List<SaveSessionInfo>
    {
        public SavedSessionInfoModelGroup(string title, string shortName) : base() 
        { 
            Title = title; 
            ShortName = shortName; 
        }

        public string Title { get; set; }

        public string ShortName { get; set; }

        public string Subtitle { get; set; }
    }
}
