/*
 * A display row for one manufacturing pick line, built from a ManufactureItemPickingModel. The
 * row's values are copied once at construction, so they do not follow later changes to the model.
 * It provides visibility flags, a picked-quantity colour, and a sort order that puts fully picked
 * lines last.
 */
using System;
using System.Linq;
using MisaVio.Common;
using Xamarin.Forms;

namespace MisaVio.Models
{
    public class ManufactureItemPickingListViewModel : IComparable<ManufactureItemPickingListViewModel>
    {
        /// <summary>
        /// Leaves every property at its default, for callers that fill it in themselves.
        /// </summary>
        public ManufactureItemPickingListViewModel()
        {
        }

        /// <summary>
        /// KitName, Bin, SortKey, Tote and the overpicking flags are not set here.
        /// </summary>
        public ManufactureItemPickingListViewModel(ManufactureItemPickingModel itemPickingModel)
        {
            OrderNumber = itemPickingModel.PickableOrderNumber;
            ItemDescription = itemPickingModel.InventoryItem.Description;
            ItemName = itemPickingModel.InventoryItem.Name;
            Picked = itemPickingModel.Picked;
            Remaining = itemPickingModel.Remaining;
            Quantity = itemPickingModel.Quantity;


            // Looks up the location by the model's LocationID in the current working location
            // group. With no group or no match, LocationName stays null and LocationID stays 0.
            if (ApplicationCommon.WorkingLocationGroup != null)
            {
                var itemLocation = ApplicationCommon.WorkingLocationGroup.Locations.FirstOrDefault(x => x.InternalID == itemPickingModel.LocationID);

                if (itemLocation != null)
                {
                    LocationName = itemLocation.LocationName;
                    LocationID = itemLocation.InternalID;
                }
            }

            // When the line has a unit, the texts read like "3 Each". Without one, only the number
            // is shown, and the unit fields keep their defaults.
            if (itemPickingModel.LineItemUnitOfMeasure != null)
            {
                ParentUnitOfMeasureType = itemPickingModel.LineItemUnitOfMeasure.ParentUnitType;
                UnitOfMeasureInternalID = itemPickingModel.LineItemUnitOfMeasure.InternalID;
                UnitOfMeasureName = itemPickingModel.LineItemUnitOfMeasure.UnitName;
                PickedDisplayText = Picked.ToString() + " " + itemPickingModel.LineItemUnitOfMeasure.UnitName;
                RemainingDisplayText = Remaining.ToString() + " " + itemPickingModel.LineItemUnitOfMeasure.UnitName;
            }
            else
            {
                PickedDisplayText = Picked.ToString();
                RemainingDisplayText = Remaining.ToString();
            }
        }

        public string OrderNumber { get; set; }

        public string LocationName { get; set; }

        public int LocationID { get; set; }

        public bool HasLocationName
        {
            get
            {
                if (string.IsNullOrWhiteSpace(LocationName))
                {
                    return false;
                }

                return true;
            }
        }

        public string KitName { get; set; }

        public string ItemName { get; set; }

        public string ItemDescription { get; set; }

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
        public string Bin { get; set; }

        public bool HasBin
        {
            get
            {
                if (string.IsNullOrWhiteSpace(Bin))
                {
                    return false;
                }

                return true;
            }
        }

        public string SortKey { get; set; }

        public string Tote { get; set; }

        public bool HasTote
        {
            get
            {
                if (string.IsNullOrWhiteSpace(Tote))
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Built once in the constructor. Changing Picked later does not update this text.
        /// </summary>
        public string PickedDisplayText { get; set; }

        public string RemainingDisplayText { get; set; }

        /// <summary>
        /// With a quantity of 5, picking 0 gives the default colour, 2 gives red, and 5 or 6 gives
        /// green.
        /// </summary>
        public Color PickedTextColor
        {
            get
            {
                if (Picked == 0)
                {
                    return Color.Default;
                }
                else if (Picked >= Quantity)
                {
                    return Color.Green;
                }
                else if (Picked <= Quantity)
                {
                    return Color.Red;
                }
                else
                {
                    return Color.Default;
                }
            }
        }

        public double Picked { get; set; }

        public double Remaining { get; set; }

        public double Quantity { get; set; }

        public int ParentUnitOfMeasureType { get; set; }

        public int UnitOfMeasureInternalID { get; set; }

        public string UnitOfMeasureName { get; set; }

        public bool ShowOverpickingControls { get; set; }

        public bool OverpickItem { get; set; }

        public bool PaperTapeViewEntry { get; set; }

        /// <summary>
        /// Rows with nothing remaining sort after rows with some left, for example 0 versus 2
        /// returns 1. All other pairs, including two finished rows, compare equal.
        /// </summary>
        public int CompareTo(ManufactureItemPickingListViewModel other)
        {
            // If other is not a valid object reference, this instance is greater.
            if (other == null)
            {
                return 1;
            }

            // Manaching case where Remaining == 0, move to bottom
            else if (Remaining == 0 && other.Remaining > 0)
            {
                return 1;
            }else if (Remaining > 0 && other.Remaining == 0)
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
