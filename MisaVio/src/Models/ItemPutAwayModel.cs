/*
 * Holds the put-away state of one inventory item: how much is left to place, the status and unit
 * of measure to use, the lot or serial numbers involved (loose, or grouped by license plate
 * number), and the put-away operations recorded for it. Four constructors build it from a plain
 * item and quantity, a resumed pick session line, or a license plate line, with or without the
 * plate number. Every constructor creates all collection properties empty, so callers can add to
 * them without null checks. Which fields get filled depends on the constructor used.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using BrisaRex.DataObjects;

namespace MisaVio.Models
{
    public class ItemPutAwayModel
    {
        /// <summary>
        /// Builds the model from an item, status and quantity. OrderID stays 0, and
        /// AvailableInventoryNumbers and PutAwayUnitOfMeasure stay null.
        /// </summary>
        public ItemPutAwayModel(InventoryItem item, InventoryStatus status, double quantity)
        {
            InventoryItem = item;
            Status = status;
            Remaining = quantity;
            PutAwayOperations = new ObservableCollection<PutAwayOperationModel>();

            InventoryNumbersToPutAway = new Dictionary<PreAssignedInventoryNumber, double>();
            RemainingOnLicensePlates = new Dictionary<string, double>();
            InventoryNumbersOnLicensePlatesToPutAway = new Dictionary<string, Dictionary<PreAssignedInventoryNumber, double>>();
            InventoryNumberQuantityOnLicensePlatesInBin = new Dictionary<string, double>();
        }

        /// <summary>
        /// Builds the model from a resumed pick session line. It carries the order ID and the
        /// inventory number names as AvailableInventoryNumbers, but InventoryNumbersToPutAway still
        /// starts empty.
        /// </summary>
        public ItemPutAwayModel(ResumePickSessionPutAwayItem resumePickSessionPutAwayItem)
        {
            OrderID = resumePickSessionPutAwayItem.OrderInternalID;
            InventoryItem = resumePickSessionPutAwayItem.ItemToPutAway;
            Remaining = resumePickSessionPutAwayItem.PutAwayQuantity;
            AvailableInventoryNumbers = resumePickSessionPutAwayItem.InventoryNumbersToPutAway;
            Status = resumePickSessionPutAwayItem.PutAwayInventoryStatus;
            PutAwayUnitOfMeasure = resumePickSessionPutAwayItem.PutAwayUnitOfMeasure;
            PutAwayOperations = new ObservableCollection<PutAwayOperationModel>();

            InventoryNumbersToPutAway = new Dictionary<PreAssignedInventoryNumber, double>();
            RemainingOnLicensePlates = new Dictionary<string, double>();
            InventoryNumbersOnLicensePlatesToPutAway = new Dictionary<string, Dictionary<PreAssignedInventoryNumber, double>>();
            InventoryNumberQuantityOnLicensePlatesInBin = new Dictionary<string, double>();
        }

        /// <summary>
        /// Builds the model from a license plate line without a plate number. A lot or serial
        /// number on the line is recorded in InventoryNumbersToPutAway.
        /// </summary>
        public ItemPutAwayModel(LicensePlateItemData licensePlateItem)
        {
            InventoryItem = licensePlateItem.Item;
            Remaining = licensePlateItem.Quantity;
            // Serial items get a null status. Their status is kept on each serial number's
            // PreAssignedInventoryNumber instead.
            if (licensePlateItem.Item.IsSerialItem)
            {
                Status = null;
            }
            else
            {
                Status = licensePlateItem.InventoryStatus;
            }
            PutAwayUnitOfMeasure = licensePlateItem.SelectedUnitOfMeasure;
            PutAwayOperations = new ObservableCollection<PutAwayOperationModel>();

            InventoryNumbersToPutAway = new Dictionary<PreAssignedInventoryNumber, double>();
            RemainingOnLicensePlates = new Dictionary<string, double>();
            InventoryNumbersOnLicensePlatesToPutAway = new Dictionary<string, Dictionary<PreAssignedInventoryNumber, double>>();
            InventoryNumberQuantityOnLicensePlatesInBin = new Dictionary<string, double>();

            // The lot number is checked first, so a line that has both a lot and a serial number
            // records only the lot.
            if (!string.IsNullOrWhiteSpace(licensePlateItem.LotNumber))
            {
                // Looks for an entry with the same lot name. If one is found, the line's quantity
                // is added to that key's Quantity instead of adding a second entry.
                var invToPutAway = InventoryNumbersToPutAway.Keys.FirstOrDefault(x => x.Name.Equals(licensePlateItem.LotNumber));
                if (invToPutAway is null)
                {
                    invToPutAway = new PreAssignedInventoryNumber
                    {
                        InternalID = licensePlateItem.InventoryNumberInternalID,
                        InventoryStatus = licensePlateItem.InventoryStatus,
                        Name = licensePlateItem.LotNumber,
                        Quantity = licensePlateItem.Quantity
                    };

                    // The dictionary value starts at 0. The lot's line quantity is held on the
                    // key's Quantity.
                    InventoryNumbersToPutAway.Add(invToPutAway, 0);
                }
                else
                {
                    invToPutAway.Quantity += licensePlateItem.Quantity;
                }
            }
            else if (!string.IsNullOrWhiteSpace(licensePlateItem.SerialNumber))
            {
                // A serial number always stands for exactly one unit, so Quantity is 1 whatever
                // the line quantity is.
                PreAssignedInventoryNumber invToPutAway = new PreAssignedInventoryNumber
                {
                    InternalID = licensePlateItem.InventoryNumberInternalID,
                    InventoryStatus = licensePlateItem.InventoryStatus,
                    Name = licensePlateItem.SerialNumber,
                    Quantity = 1
                };

                // Dictionary.Add throws if an equal key is already present.
                InventoryNumbersToPutAway.Add(invToPutAway, 0);
            }
        }

        /// <summary>
        /// Same as the previous constructor, except the lot or serial number is filed under
        /// licensePlateNumber in InventoryNumbersOnLicensePlatesToPutAway, and
        /// InventoryNumbersToPutAway stays empty.
        /// </summary>
        public ItemPutAwayModel(LicensePlateItemData licensePlateItem, string licensePlateNumber)
        {
            InventoryItem = licensePlateItem.Item;
            Remaining = licensePlateItem.Quantity;
            if (licensePlateItem.Item.IsSerialItem)
            {
                Status = null;
            }
            else
            {
                Status = licensePlateItem.InventoryStatus;
            }
            PutAwayUnitOfMeasure = licensePlateItem.SelectedUnitOfMeasure;
            PutAwayOperations = new ObservableCollection<PutAwayOperationModel>();

            InventoryNumbersToPutAway = new Dictionary<PreAssignedInventoryNumber, double>();
            RemainingOnLicensePlates = new Dictionary<string, double>();
            InventoryNumbersOnLicensePlatesToPutAway = new Dictionary<string, Dictionary<PreAssignedInventoryNumber, double>>();
            InventoryNumberQuantityOnLicensePlatesInBin = new Dictionary<string, double>();

            // Creates the inner dictionary for this plate, so the lookups and adds below can index
            // it by the plate number without a KeyNotFoundException.
            if (!InventoryNumbersOnLicensePlatesToPutAway.ContainsKey(licensePlateNumber))
            {
                InventoryNumbersOnLicensePlatesToPutAway.Add(licensePlateNumber, new Dictionary<PreAssignedInventoryNumber, double>());

            }

            if (!string.IsNullOrWhiteSpace(licensePlateItem.LotNumber))
            {
                // When nothing matches, FirstOrDefault returns a default KeyValuePair whose Key is
                // null, and the null check below treats that as a new lot.
                var invToPutAway = InventoryNumbersOnLicensePlatesToPutAway[licensePlateNumber].FirstOrDefault(x => x.Key.Name == licensePlateItem.LotNumber).Key;
                if (invToPutAway is null)
                {
                    invToPutAway = new PreAssignedInventoryNumber
                    {
                        InternalID = licensePlateItem.InventoryNumberInternalID,
                        InventoryStatus = licensePlateItem.InventoryStatus,
                        Name = licensePlateItem.LotNumber,
                        Quantity = licensePlateItem.Quantity
                    };

                    InventoryNumbersOnLicensePlatesToPutAway[licensePlateNumber].Add(invToPutAway, 0);
                }
                else
                {
                    invToPutAway.Quantity += licensePlateItem.Quantity;
                }
            }
            else if (!string.IsNullOrWhiteSpace(licensePlateItem.SerialNumber))
            {
                PreAssignedInventoryNumber invToPutAway = new PreAssignedInventoryNumber
                {
                    InternalID = licensePlateItem.InventoryNumberInternalID,
                    InventoryStatus = licensePlateItem.InventoryStatus,
                    Name = licensePlateItem.SerialNumber,
                    Quantity = 1
                };

                InventoryNumbersOnLicensePlatesToPutAway[licensePlateNumber].Add(invToPutAway, 0);
            }
        }

        /// <summary>
        /// Set only by the resume constructor; 0 otherwise.
        /// </summary>
        public int OrderID { get; private set; }

        public InventoryItem InventoryItem { get; private set; }

        /// <summary>
        /// No constructor sets this, so it starts at 0.
        /// </summary>
        public double PutAway { get; set; }

        public double Remaining { get; set; }

        public IEnumerable<string> AvailableInventoryNumbers { get; private set; }

        public Dictionary<PreAssignedInventoryNumber, double> InventoryNumbersToPutAway { get; private set; }

        /// <summary>
        /// Null for serial items built from a license plate line.
        /// </summary>
        public InventoryStatus Status { get; private set; }

        public ObservableCollection<PutAwayOperationModel> PutAwayOperations { get; set; }

        /// <summary>
        /// Read through InventoryItem on each access, so it throws if InventoryItem is null.
        /// </summary>
        public UnitOfMeasure StockUnitOfMeasure { get { return InventoryItem.StockUnitOfMeasure; } }

        /// <summary>
        /// Stays null when the model is built from an item, status and quantity.
        /// </summary>
        public UnitOfMeasure PutAwayUnitOfMeasure { get; private set; }

        /// <summary>
        /// Keyed by string. Empty after every constructor.
        /// </summary>
        public Dictionary<string, double> RemainingOnLicensePlates { get; set; }

        /// <summary>
        /// Outer key is the license plate number. The inner map is inventory number to a quantity
        /// that starts at 0.
        /// </summary>
        public Dictionary<string, Dictionary<PreAssignedInventoryNumber, double>> InventoryNumbersOnLicensePlatesToPutAway { get; private set; }

        /// <summary>
        /// No constructor sets this; it starts at 0.
        /// </summary>
        public double QuantityOnLicensePlatesInBin { get; set; }

        public Dictionary<string, double> InventoryNumberQuantityOnLicensePlatesInBin { get; set; }
    }
}
