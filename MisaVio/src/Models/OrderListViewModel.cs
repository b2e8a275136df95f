/*
 * Holds one order row for a selectable list, with its source and its line and item counts, plus a
 * selection flag that raises an event when changed through IsSelected.
 */
using System;

namespace MisaVio.Models
{
    public class OrderListViewModel
    {
        private bool isSelected;
        public int OrderInternalId { get; set; }
        public string OrderNumber { get; set; }
        public string OrderSource { get; set; }
        public int LineItemCount { get; set; }
        public int ItemCount { get; set; }
        public string ExtraData { get; set; }
        public bool HasExtraData
        {
            get
            {
                if (string.IsNullOrWhiteSpace(ExtraData))
                {
                    return false;
                }
                return true;
            }

        }
        public bool IsSelected
        {
            get
            {
                return isSelected;
            }
            set
            {
                isSelected = value;
                Selected?.Invoke(this, null);
            }
        }
        public event EventHandler Selected;
        /// <summary>
        /// Changes the selection without raising Selected, unlike the IsSelected setter.
        /// </summary>
        public void SetSelected(bool selected)
        {
            isSelected = selected;
        }
        public string SelectSwitchId
        {
            get
            {
                return "SelectSwitch-" + OrderNumber;
            }
        }
        public override string ToString()
        {
            return this.OrderNumber;
        }

        /// <summary>
        /// MemberwiseClone copies every field, including the Selected handler list, so the copy
        /// notifies the same subscribers as the original.
        /// </summary>
        public OrderListViewModel ShallowCopy()
        {
            return (OrderListViewModel)this.MemberwiseClone();
        }
    }
}
