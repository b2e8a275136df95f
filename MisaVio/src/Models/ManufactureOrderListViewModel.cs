/*
 * Holds one manufacture order row for a selectable list: order identity, assembly name, quantity
 * and built counts, plus a selection flag that announces changes through an event.
 */
using System;

namespace MisaVio.Models
{
    public class ManufactureOrderListViewModel
    {
        private bool isSelected;

        public int OrderInternalId { get; set; }
        public string OrderNumber { get; set; }
        public string AssemblyName { get; set; }
        public double Quantity { get; set; }
        public double Built { get; set; }
        public bool IsWIP { get; set; }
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

        /// <summary>
        /// Setting this raises Selected with null event args; SetSelected changes the same field
        /// without raising it.
        /// </summary>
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
        public void SetSelected(bool selected)
        {
            isSelected = selected;
        }
        public string SelectSwitchId
        {
            get
            {
                // Gives an id per order number, for example order 1001 gives SelectSwitch-1001.
                return "SelectSwitch-" + OrderNumber;
            }
        }

        public override string ToString()
        {
            return this.OrderNumber;
        }
    }
}
