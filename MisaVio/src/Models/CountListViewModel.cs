/*
 * Holds one count transaction row for a list, with a selection flag that has two setters: the
 * IsSelected property raises the Selected event, while SetSelected changes the flag without
 * raising it. ToString yields the transaction number.
 */
using System;

namespace MisaVio.Models
{
    public class CountListViewModel
    {
        private bool isSelected;

        public string TransactionNumber { get; set; }

        public string Status { get; set; }

        public int InternalId { get; set; }

        public int LocationId { get; set; }

        public bool IsSelected
        {
            get
            {
                return isSelected;
            }
            set
            {
                isSelected = value;
                // Handlers receive null event args rather than EventArgs.Empty.
                Selected?.Invoke(this, null);
            }

        }

        public event EventHandler Selected;

        /// <summary>
        /// Changes the flag without triggering any Selected handlers.
        /// </summary>
        public void SetSelected(bool selected)
        {
            isSelected = selected;
        }

        public override string ToString()
        {
            return TransactionNumber;
        }

    }
}
