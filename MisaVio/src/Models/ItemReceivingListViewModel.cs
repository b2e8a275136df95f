/*
 * A display row for one receiving line. It derives the received colour, the quantity texts with
 * their unit, and a sort order that puts fully received lines last.
 */
using System;
using Xamarin.Forms;

namespace MisaVio.Models
{
    public class ItemReceivingListViewModel : IComparable<ItemReceivingListViewModel>
    {
        public string OrderNumber { get; set; }

        public int LocationID { get; set; }

        /// <summary>
        /// True only when ItemLocation has non-whitespace text. ItemLocation defaults to an empty
        /// string, so a new row returns false.
        /// </summary>
        public bool ShowItemLocation
        {
            get
            {
                if (string.IsNullOrWhiteSpace(ItemLocation))
                {
                    return false;
                }

                return true;
            }
        }

        public string ItemID { get; set; }

        public string ItemDescription { get; set; }

        public double ReceivedQuantity { get; set; }

        public double RemainingQuantity { get; set; }

        public double QuantityOrdered { get; set; }

        /// <summary>
        /// With 10 ordered, 0 received gives the default colour, 4 gives red, and 10 or 12 gives
        /// green.
        /// </summary>
        public Color ReceivedTextColor
        {
            get
            {
                if (ReceivedQuantity == 0)
                {
                    return Color.Default;
                }
                else if (ReceivedQuantity >= QuantityOrdered)
                {
                    return Color.Green;
                }
                else if (ReceivedQuantity <= QuantityOrdered)
                {
                    return Color.Red;
                }
                else
                {
                    return Color.Default;
                }
            }
        }

        /// <summary>
        /// Appends the unit name after a space only when one is set, for example "4 Each";
        /// otherwise just "4".
        /// </summary>
        public string ReceivedQuantityText
        {
            get
            {
                if (string.IsNullOrWhiteSpace(UnitOfMeasureName))
                {
                    return ReceivedQuantity.ToString();
                }
                else
                {
                    return ReceivedQuantity.ToString() + " " + UnitOfMeasureName;
                }
            }
        }

        public string RemainingQuantityText
        {
            get
            {
                if (string.IsNullOrWhiteSpace(UnitOfMeasureName))
                {
                    return RemainingQuantity.ToString();
                }
                else
                {
                    return RemainingQuantity.ToString() + " " + UnitOfMeasureName;
                }
            }
        }

        public string ItemLocation { get; set; } = "";

        public int ParentUnitOfMeasureType { get; set; }

        public int UnitOfMeasureInternalID { get; set; }

        public string UnitOfMeasureName { get; set; }


        /// <summary>
        /// A null other ranks this row after it. Rows with nothing remaining sort after rows with
        /// something left, for example 0 versus 3 returns 1. Every other pair compares equal, so it
        /// groups rows without ordering them within a group.
        /// </summary>
        public int CompareTo(ItemReceivingListViewModel other)
        {
            if (other == null)
            {
                return 1;
            }

            if (RemainingQuantity == 0 && other.RemainingQuantity == 0)
            {
                return 0;
            }
            else if (RemainingQuantity == 0 && other.RemainingQuantity > 0)
            {
                return 1;
            }
            else if (RemainingQuantity > 0 && other.RemainingQuantity == 0)
            {
                return -1;
            }
            else
            {
                return 0;
            }
        }
    }
}
