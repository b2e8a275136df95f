/*
 * Flattens one picking line into display-ready values for a pick list row. The main constructor
 * copies order, item and quantity fields from an ItemPickingModel. It builds a multi-line custom
 * field summary from the company's picking configuration and resolves the location name from the
 * working location group. It then formats picked and remaining text with the line's unit name. The
 * copied values are snapshots, and the display texts are not rebuilt when Picked or Remaining are
 * set later; PickedTextColor alone reads those quantities on each access.
 */
using MisaVio.Common;
using BrisaRex.DataObjects;
using MisaVio.Services;
using System;
using System.Linq;
using Xamarin.Forms;

namespace MisaVio.Models
{
    public class ItemPickingListViewModel
    {
        /// <summary>
        /// Leaves every field at its default, so CustomControlData and both display texts are null
        /// rather than empty, and HasCustomControlData is false.
        /// </summary>
        public ItemPickingListViewModel()
        {
        }

        /// <summary>
        /// Reads the model's inventory item and the service's company, picking and sales system
        /// configurations without null checks, so all of them must be set.
        /// </summary>
        public ItemPickingListViewModel(ItemPickingModel itemPickingModel, IConfigurationService configurationService)
        {
            OrderNumber = itemPickingModel.PickableOrderNumber;
            ItemDescription = itemPickingModel.InventoryItem.Description;
            ItemName = itemPickingModel.InventoryItem.Name;
            Picked = itemPickingModel.Picked;
            Remaining = itemPickingModel.Remaining;
            QuantityToPick = itemPickingModel.QuantityToPick;
            // Starts empty so the newline check below can tell whether any entry has been added
            // yet.
            CustomControlData = "";

            // Only controls flagged to show on the order item page contribute. A control is
            // skipped when its custom field is missing from the sales configuration, or when the
            // item's value is absent or blank.
            if(configurationService.CompanyConfiguration.PickingConfiguration.CustomControls.Count > 0)
            {
                foreach(var control in configurationService.CompanyConfiguration.PickingConfiguration.CustomControls)
                {
                    if (!control.ShowFieldOnOrderItemPage)
                        continue;

                    // Matches the control to a sales custom field by ID, then looks up the item's
                    // value by that field's separate FieldID.
                    var customField = configurationService.CompanyConfiguration.SalesSystemConfiguration.CustomFields.FirstOrDefault(x => x.ID == control.CustomFieldID);
                    if (customField == null)
                        continue;

                    var customFieldData = itemPickingModel.InventoryItem.CustomFields.FirstOrDefault(x => x.FieldID.Equals(customField.FieldID));
                    if(customFieldData != null && !string.IsNullOrWhiteSpace(customFieldData.FieldValue))
                    {
                        // Puts a newline before every entry but the first; e.g. two controls give
                        // "Colour: Red", a newline, then "Size: L".
                        if (!string.IsNullOrWhiteSpace(CustomControlData))
                            CustomControlData += Environment.NewLine;

                        CustomControlData += control.LabelText;
                        CustomControlData += ": ";
                        CustomControlData += customFieldData.FieldValue;
                    }
                }
            }

            // With no working location group, or no location matching the model's LocationID,
            // LocationName stays null and LocationID stays 0, so HasLocationName is false.
            if(ApplicationCommon.WorkingLocationGroup != null)
            {
                var location = ApplicationCommon.WorkingLocationGroup.Locations.FirstOrDefault(x => x.InternalID == itemPickingModel.LocationID);
                if (location != null)
                {
                    LocationName = location.LocationName;
                    LocationID = location.InternalID;
                }
            }
            
            // With a line unit, its name is appended to both quantity texts; e.g. Picked 2 with
            // unit "Box" gives "2 Box". Without one, the texts are bare numbers and the three unit
            // fields keep their defaults.
            if(itemPickingModel.LineItemUnitOfMeasure != null)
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


        /// <summary>
        /// The constructor fills none of KitName, LocationToPickFrom, Zone, SortKey and Tote, so
        /// they stay null unless the caller sets them.
        /// </summary>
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

        public string LocationToPickFrom { get; set; }

        public bool HasLocationToPickFrom
        {
            get
            {
                if (string.IsNullOrWhiteSpace(LocationToPickFrom))
                {
                    return false;
                }
                return true;
            }
        }

        public string Zone { get; set; }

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

        public string PickedDisplayText { get; set; }

        public string RemainingDisplayText { get; set; }

        /// <summary>
        /// Checks Picked first, so a row with nothing picked keeps the default colour even when
        /// Remaining is 0. Otherwise Remaining 0 gives green, above 0 gives red, and a negative
        /// remainder gives the default colour.
        /// </summary>
        public Color PickedTextColor
        {
            get
            {
                if (Picked == 0)
                {
                    return Color.Default;
                }
                else if (Remaining == 0)
                {
                    return Color.Green;
                }
                else if (Remaining > 0)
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

        public double QuantityToPick { get; set; }

        public int ParentUnitOfMeasureType { get; set; }

        public int UnitOfMeasureInternalID { get; set; }

        public string UnitOfMeasureName { get; set; }

        /// <summary>
        /// These flags start false and the constructor does not set them.
        /// </summary>
        public bool ShowOverpickingControls { get; set; }

        public bool OverpickItem { get; set; }

        public bool PaperTapeViewEntry { get; set; }

        public string CustomControlData { get; set; }

        /// <summary>
        /// Set when a scan opens the row to its lines (a lot or serial item, or several bins).
        /// </summary>
        public bool IsExpanded { get; set; }

        /// <summary>
        /// Set when a scan has taken the row's whole remaining quantity.
        /// </summary>
        public bool IsSelected { get; set; }

        /// <summary>
        /// The alternate lookup the row was scanned by, or null for the item's own barcode.
        /// </summary>
        public AlternateLookup AlternateLookup { get; set; }

        /// <summary>
        /// The constructor produces non-whitespace text here only when at least one custom field
        /// entry was added.
        /// </summary>
        public bool HasCustomControlData
        {
            get { return !string.IsNullOrWhiteSpace(CustomControlData); }
        }
    }
}
