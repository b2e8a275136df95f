/*
 * Presents one put-away line for a list and orders rows for sorting. Every display property reads
 * through the wrapped ItemPutAwayModel on each access. The row therefore shows the model's current
 * put-away and remaining quantities, though it raises no change notification. CompareTo supplies
 * the order used when rows are sorted.
 */
using BrisaRex.DataObjects;
using System;
using Xamarin.Forms;

namespace MisaVio.Models
{
    public class ItemPutAwayListViewModel : IComparable<ItemPutAwayListViewModel>
    {
        public ItemPutAwayListViewModel(ItemPutAwayModel itemPutAwayModel, string binName)
        {
            // The model must be non-null, since most properties dereference it without a check;
            // only Status and HasStatus guard it.
            ItemPutAwayModel = itemPutAwayModel;
            BinName = binName;
        }

        public ItemPutAwayModel ItemPutAwayModel { get; private set; }

        public string ItemName
        {
            get
            {
                return this.ItemPutAwayModel.InventoryItem.Name;
            }
        }

        public string ItemDescription
        {
            get
            {
                return this.ItemPutAwayModel.InventoryItem.Description;
            }
        }

        public bool HasItemDescription
        {
            get
            {
                if (string.IsNullOrWhiteSpace(ItemDescription))
                {
                    return false;
                }
                return true;
            }
        }

        public string BinName { get; set; }

        public bool HasBinName
        {
            get
            {
                if (string.IsNullOrWhiteSpace(BinName))
                {
                    return false;
                }
                return true;
            }
        }

        public string Status
        {
            get
            {
                return ItemPutAwayModel?.Status?.Name;
            }
        }

        public bool HasStatus
        {
            get
            {
                if (ItemPutAwayModel?.Status != null)
                {
                    return true;
                }
                return false;
            }
        }

        public double PutAwayQty
        {
            get
            {
                return ItemPutAwayModel.PutAway;
            }
        }

        /// <summary>
        /// Prefers the put-away unit, then the stock unit, then a bare number; e.g. PutAway 4 with
        /// no put-away unit and stock unit "Each" gives "4 Each".
        /// </summary>
        public string PutAwayQtyDisplayTest
        {
            get
            {
                if(ItemPutAwayModel.PutAwayUnitOfMeasure != null)
                {
                    return $"{PutAwayQty} {ItemPutAwayModel.PutAwayUnitOfMeasure.UnitName}";
                }
                else if(StockUnitOfMeasure != null)
                {
                    return $"{PutAwayQty} {StockUnitOfMeasure.UnitName}";
                }

                return $"{PutAwayQty}";
            }
        }

        public double RemainingQty
        {
            get
            {
                return ItemPutAwayModel.Remaining;
            }
        }

        /// <summary>
        /// Uses the same unit order as the put-away text, so both columns show the same unit.
        /// </summary>
        public string RemainingQtyDisplayText
        {
            get
            {
                if (ItemPutAwayModel.PutAwayUnitOfMeasure != null)
                {
                    return $"{RemainingQty} {ItemPutAwayModel.PutAwayUnitOfMeasure.UnitName}";
                }
                else if (StockUnitOfMeasure != null)
                {
                    return $"{RemainingQty} {StockUnitOfMeasure.UnitName}";
                }

                return $"{RemainingQty}";
            }
        }

        /// <summary>
        /// Nothing put away gives the default colour even if nothing remains. Otherwise 0 remaining
        /// is green, and any other remainder, negative included, is red, unlike the picking row's
        /// colour.
        /// </summary>
        public Color PutAwayTextColor
        {
            get
            {
                if (PutAwayQty == 0)
                {
                    return Color.Default;
                }
                else if (RemainingQty == 0)
                {
                    return Color.Green;
                }
                else
                {
                    return Color.Red;
                }
            }
        }

        public UnitOfMeasure StockUnitOfMeasure
        {
            get
            {
                return this.ItemPutAwayModel.StockUnitOfMeasure;
            }
        }

        /// <summary>
        /// Rows still to put away come before finished ones. Finished rows are ordered by bin name
        /// with blank bins last, and two blank-bin rows compare equal. Unfinished rows
        /// all compare equal, and so do negative remainders.
        /// </summary>
        public int CompareTo(ItemPutAwayListViewModel other)
        {
            // A null other sorts before this row.
            if (other == null)
                return 1;

            // For two finished rows, e.g. bins "B1", blank and "A2" order as A2, B1, blank. Named
            // bins use string.CompareTo, which compares by the current culture.
            if(RemainingQty == 0&& other.RemainingQty == 0)
            {
                if(string.IsNullOrWhiteSpace(BinName))
                {
                    return string.IsNullOrWhiteSpace(other.BinName) ? 0 : 1;
                }
                else if (string.IsNullOrWhiteSpace(other.BinName))
                {
                    return -1;
                }
                else
                {
                    return BinName.CompareTo(other.BinName);
                }
            }
            else if(RemainingQty == 0 && other.RemainingQty > 0)
            {
                // A finished row sorts after an unfinished one.
                return 1;
            }
            else if(RemainingQty > 0 && other.RemainingQty == 0)
            {
                return -1;
            }
            else
            {
                // Pairs that compare equal here keep no guaranteed relative order under List.Sort,
                // which is not a stable sort.
                return 0;
            }

        }
    }
}
