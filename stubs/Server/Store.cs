// Stands in for the warehouse server's data: the seed company (configuration, users, stock, orders,
// license plates, work orders, counts, assigned jobs, custom pages) and the seed's further companies
// (configuration and users on the same data) held in memory, and the mobile sessions.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BrisaRex;
using BrisaRex.ConfigurationObjects;
using BrisaRex.DataObjects;
using BrisaRex.ResponseMessageObjects;
using Newtonsoft.Json;

namespace WarehouseServer
{
    /// <summary>
    /// A mobile user of the seed company; the password is kept in the hashed form the app sends.
    /// </summary>
    public class SeedUser
    {
        public string Username { get; set; }
        public string Password { get; set; }
        public AccountSettings Settings { get; set; } = new AccountSettings();
        /// <summary>The company the user belongs to, set when the seed is read.</summary>
        [JsonIgnore]
        public SeedCompany Company { get; set; }
    }

    /// <summary>
    /// The company the server knows, as read from seed.json, with the further companies the seed names.
    /// </summary>
    public class SeedCompany
    {
        public string Name { get; set; }
        public string MinimumApplicationVersion { get; set; }
        public string ServerVersion { get; set; }
        public string SalesSystemIntegrationVersion { get; set; }
        public string SalesSystemAccountNumber { get; set; }
        public LicensedFeatures LicensedFeatures { get; set; } = new LicensedFeatures();
        public MobileDebugSettingsResponseMessage DebugSettings { get; set; } = new MobileDebugSettingsResponseMessage();
        public CompanySettings Settings { get; set; } = new CompanySettings();
        public List<SeedUser> Users { get; set; } = new List<SeedUser>();
        /// <summary>Further companies: their own name, settings and users, working on this company's data (items, stock, orders, assigned jobs by user).</summary>
        public List<SeedCompany> OtherCompanies { get; set; } = new List<SeedCompany>();
        public List<Location> Locations { get; set; } = new List<Location>();
        public List<InventoryItem> Items { get; set; } = new List<InventoryItem>();
        public List<InventoryStatus> InventoryStatuses { get; set; } = new List<InventoryStatus>();
        public List<PickableOrder> SalesOrders { get; set; } = new List<PickableOrder>();
        public List<ReceivableOrder> PurchaseOrders { get; set; } = new List<ReceivableOrder>();
        public List<LicensePlate> LicensePlates { get; set; } = new List<LicensePlate>();
        public List<ManufactureOrder> WorkOrders { get; set; } = new List<ManufactureOrder>();
        public List<InventoryCount> Counts { get; set; } = new List<InventoryCount>();
        public Dictionary<string, List<AssignedJob>> AssignedJobs { get; set; } = new Dictionary<string, List<AssignedJob>>();
        public List<CustomPageLayout> CustomPages { get; set; } = new List<CustomPageLayout>();
        public List<StockRecord> Stock { get; set; } = new List<StockRecord>();
        public List<PreferredBin> PreferredBins { get; set; } = new List<PreferredBin>();
        /// <summary>Item images (base64) by item internal ID.</summary>
        public Dictionary<int, string> Images { get; set; } = new Dictionary<int, string>();
        /// <summary>Quantities received or issued so far, by order internal ID and line number.</summary>
        public Dictionary<int, Dictionary<int, double>> LineProgress { get; set; } = new Dictionary<int, Dictionary<int, double>>();
        public List<TransactionRecord> Transactions { get; set; } = new List<TransactionRecord>();
        public List<SaveSessionInfo> SavedSessions { get; set; } = new List<SaveSessionInfo>();
        /// <summary>Submitted custom page records, by sales system table name.</summary>
        public Dictionary<string, List<Dictionary<string, string>>> CustomRecords { get; set; } = new Dictionary<string, List<Dictionary<string, string>>>();
        /// <summary>Support files sent by devices, by user.</summary>
        public Dictionary<string, Dictionary<string, byte[]>> SupportFiles { get; set; } = new Dictionary<string, Dictionary<string, byte[]>>();
        public List<DeviceDebugEventData> DeviceDebugEvents { get; set; } = new List<DeviceDebugEventData>();
        /// <summary>The next internal ID the server hands out for a new record.</summary>
        public int NextInternalID { get; set; } = 9000;
    }

    /// <summary>
    /// A quantity of one item in one bin (BinID 0 where the location uses no bins), with its inventory status and lot or serial number.
    /// </summary>
    public class StockRecord
    {
        public int LocationID { get; set; }
        public int BinID { get; set; }
        public int ItemID { get; set; }
        public int StatusID { get; set; }
        public string InventoryNumber { get; set; }
        public int InventoryNumberID { get; set; }
        public double Quantity { get; set; }
    }

    public class PreferredBin
    {
        public int ItemID { get; set; }
        public int LocationID { get; set; }
        public int BinID { get; set; }
    }

    /// <summary>
    /// A transaction a submit left (receipt, fulfillment, transfer, count, issue, completion), for the transaction lookup.
    /// </summary>
    public class TransactionRecord
    {
        public ResultingTransactionInformation Information { get; set; }
        public List<TransactionItem> Items { get; set; } = new List<TransactionItem>();
    }

    /// <summary>
    /// A submit the store refuses; its message goes back to the app as the 400 "Message" or the hub reply's ErrorMessage.
    /// </summary>
    public class StoreException : Exception
    {
        public StoreException(string message) : base(message) { }
    }

    /// <summary>
    /// A logged in mobile user on one device.
    /// </summary>
    public class Session
    {
        public Guid SessionID { get; set; }
        public SeedUser User { get; set; }
        public Guid DeviceID { get; set; }
        public MobileDeviceInformation DeviceInformation { get; set; }
        /// <summary>The status message hub connection the app last named in a request.</summary>
        public string StatusSignalRID { get; set; }
        public LocationGroup WorkingLocationGroup { get; set; }
        public Location WorkingLocation { get; set; }
    }

    /// <summary>
    /// The server's in-memory store. Every lookup and submit goes through it under its lock.
    /// </summary>
    public class Store
    {
        private readonly Dictionary<Guid, Session> sessions = new Dictionary<Guid, Session>();

        public SeedCompany Company { get; }

        public Store(string seedFile)
        {
            Company = JsonConvert.DeserializeObject<SeedCompany>(File.ReadAllText(seedFile), new JsonSerializerSettings { ObjectCreationHandling = ObjectCreationHandling.Replace });
            // Passwords are written plainly in the seed file; the app sends them hashed.
            foreach (var company in Companies)
                foreach (var user in company.Users)
                {
                    user.Password = SecurityCommon.GenerateHash(user.Password);
                    user.Company = company;
                }
        }

        /// <summary>The seed company and its further companies.</summary>
        public IEnumerable<SeedCompany> Companies => new[] { Company }.Concat(Company.OtherCompanies);

        public SeedCompany FindCompany(string name) => Companies.FirstOrDefault(c => string.Equals(name, c.Name, StringComparison.OrdinalIgnoreCase));

        public bool IsCompany(string name) => FindCompany(name) != null;

        /// <summary>
        /// The seed user with this name and hashed password, or null.
        /// </summary>
        public SeedUser CheckUser(string company, string username, string passwordHash)
        {
            return FindCompany(company)?.Users.FirstOrDefault(u => string.Equals(u.Username, username, StringComparison.OrdinalIgnoreCase) && u.Password == passwordHash);
        }

        public Session FindSession(Guid sessionID, string username)
        {
            lock (this)
            {
                if (sessions.TryGetValue(sessionID, out var session) && string.Equals(session.User.Username, username, StringComparison.OrdinalIgnoreCase))
                    return session;
                return null;
            }
        }

        public List<Session> SessionsOf(SeedUser user)
        {
            lock (this)
                return sessions.Values.Where(s => s.User == user).ToList();
        }

        public Session StartSession(SeedUser user, Guid deviceID)
        {
            lock (this)
            {
                var session = new Session { SessionID = Guid.NewGuid(), User = user, DeviceID = deviceID };
                sessions.Add(session.SessionID, session);
                return session;
            }
        }

        public bool EndSession(Guid sessionID)
        {
            lock (this)
                return sessions.Remove(sessionID);
        }

        /// <summary>
        /// Sessions the admin forced out; a device that was away when told is told again when it reconnects.
        /// </summary>
        public HashSet<Guid> ForcedOutSessions { get; } = new HashSet<Guid>();
    
        #region Items, bins and stock (callers hold the store's lock)

        public int NewID() => Company.NextInternalID++;

        public InventoryItem Item(int internalID) => Company.Items.FirstOrDefault(i => i.InternalID == internalID);

        /// <summary>
        /// The item whose name or UPC is the text, as a scan or typed item number gives it.
        /// </summary>
        public InventoryItem FindItem(string text) => Company.Items.FirstOrDefault(i => string.Equals(i.Name, text, StringComparison.OrdinalIgnoreCase) || i.UPC == text);

        public Location FindLocation(int internalID) => Company.Locations.FirstOrDefault(l => l.InternalID == internalID);

        public Bin FindBin(int internalID) => Company.Locations.Where(l => l.Bins != null).SelectMany(l => l.Bins).FirstOrDefault(b => b.InternalID == internalID);

        /// <summary>
        /// The bin a request names: bin 0 in a location that uses bins is the location's receiving (staging) bin.
        /// </summary>
        public int ReceivingBin(int locationID, int binID) =>
            binID == 0 && FindLocation(locationID)?.UsesBins == true ? FindLocation(locationID).Bins?.FirstOrDefault(b => b.BinType == Bin.BinTypes.Staging)?.InternalID ?? 0 : binID;

        public Location LocationOfBin(int binID) => Company.Locations.FirstOrDefault(l => l.Bins != null && l.Bins.Any(b => b.InternalID == binID));

        public Bin FindBin(string name) => Company.Locations.Where(l => l.Bins != null).SelectMany(l => l.Bins).FirstOrDefault(b => string.Equals(b.BinName, name, StringComparison.OrdinalIgnoreCase));

        public InventoryStatus Status(int internalID) => Company.InventoryStatuses.FirstOrDefault(s => s.InternalID == internalID);

        public int DefaultStatusID => (Company.InventoryStatuses.FirstOrDefault(s => s.State == "Default") ?? Company.InventoryStatuses.FirstOrDefault())?.InternalID ?? 0;

        public double OnHand(int locationID, int binID, int itemID) => Company.Stock.Where(r => r.LocationID == locationID && r.BinID == binID && r.ItemID == itemID).Sum(r => r.Quantity);

        /// <summary>
        /// Takes a quantity of an item from a bin: of the given status and inventory number where they are given (0/empty: any).
        /// </summary>
        public void Take(int locationID, int binID, int itemID, double quantity, int statusID = 0, string inventoryNumber = null)
        {
            var records = Company.Stock.Where(r => r.LocationID == locationID && r.BinID == binID && r.ItemID == itemID && r.Quantity > 0
                && (statusID == 0 || r.StatusID == statusID) && (string.IsNullOrEmpty(inventoryNumber) || r.InventoryNumber == inventoryNumber)).ToList();
            if (records.Sum(r => r.Quantity) < quantity)
                throw new StoreException("Only " + records.Sum(r => r.Quantity) + " of " + Item(itemID)?.Name + (string.IsNullOrEmpty(inventoryNumber) ? "" : " " + inventoryNumber)
                    + " in " + (FindBin(binID)?.BinName ?? FindLocation(locationID)?.LocationName) + ", " + quantity + " asked for.");
            foreach (var record in records)
            {
                double taken = Math.Min(record.Quantity, quantity);
                record.Quantity -= taken;
                quantity -= taken;
            }
            Company.Stock.RemoveAll(r => r.Quantity <= 0);
        }

        /// <summary>
        /// Puts a quantity of an item into a bin; a new lot or serial number gets an internal ID.
        /// </summary>
        public void Put(int locationID, int binID, int itemID, double quantity, int statusID = 0, string inventoryNumber = null)
        {
            if (statusID == 0)
                statusID = DefaultStatusID;
            inventoryNumber = string.IsNullOrEmpty(inventoryNumber) ? null : inventoryNumber;
            var record = Company.Stock.FirstOrDefault(r => r.LocationID == locationID && r.BinID == binID && r.ItemID == itemID && r.StatusID == statusID && r.InventoryNumber == inventoryNumber);
            if (record == null)
            {
                int numberID = inventoryNumber == null ? 0 : Company.Stock.FirstOrDefault(r => r.ItemID == itemID && r.InventoryNumber == inventoryNumber)?.InventoryNumberID ?? NewID();
                record = new StockRecord { LocationID = locationID, BinID = binID, ItemID = itemID, StatusID = statusID, InventoryNumber = inventoryNumber, InventoryNumberID = numberID };
                Company.Stock.Add(record);
            }
            record.Quantity += quantity;
        }

        public void Move(int fromLocationID, int fromBinID, int toLocationID, int toBinID, int itemID, double quantity, int statusID = 0, string inventoryNumber = null)
        {
            Take(fromLocationID, fromBinID, itemID, quantity, statusID, inventoryNumber);
            Put(toLocationID, toBinID, itemID, quantity, statusID, inventoryNumber);
        }

        /// <summary>
        /// Runs a submit against the store: when it throws, the stock is put back as it was.
        /// </summary>
        public void Change(Action change)
        {
            var before = JsonConvert.DeserializeObject<List<StockRecord>>(JsonConvert.SerializeObject(Company.Stock));
            try
            {
                change();
            }
            catch (StoreException)
            {
                Company.Stock = before;
                throw;
            }
        }

        /// <summary>
        /// The stock the filter selects, as the app reads it: locations with their bins (one per bin and inventory status)
        /// holding the quantities and inventory numbers of each item.
        /// </summary>
        public List<Location> InventoryView(Func<StockRecord, bool> filter)
        {
            var result = new List<Location>();
            foreach (var byLocation in Company.Stock.Where(filter).GroupBy(r => r.LocationID))
            {
                var location = FindLocation(byLocation.Key);
                var view = new Location { InternalID = byLocation.Key, LocationName = location?.LocationName, UsesBins = location?.UsesBins ?? false, Bins = new List<Bin>() };
                foreach (var byBin in byLocation.GroupBy(r => (r.BinID, r.StatusID)))
                {
                    var bin = FindBin(byBin.Key.BinID);
                    view.Bins.Add(new Bin
                    {
                        InternalID = byBin.Key.BinID, BinName = bin?.BinName, SortKey = bin?.SortKey, BinType = bin?.BinType ?? Bin.BinTypes.None, InventoryStatus = Status(byBin.Key.StatusID),
                        BinData = byBin.GroupBy(r => r.ItemID).ToDictionary(g => g.Key, g => new BinData
                        {
                            QuantityOnHand = g.Sum(r => r.Quantity),
                            QuantityAvailable = Status(byBin.Key.StatusID)?.MakeInventoryAvailable == false ? 0 : g.Sum(r => r.Quantity),
                            IsPreferred = Company.PreferredBins.Any(p => p.ItemID == g.Key && p.BinID == byBin.Key.BinID),
                            InventoryNumbers = g.Where(r => r.InventoryNumber != null).Select(r => new InventoryNumber { InternalID = r.InventoryNumberID, Name = r.InventoryNumber, QuantityOnHand = r.Quantity, QuantityAvailable = r.Quantity }).ToList(),
                        }),
                    });
                }
                result.Add(view);
            }
            return result;
        }

        /// <summary>
        /// Records a transaction for the transaction lookup and returns it.
        /// </summary>
        public TransactionRecord Record(ResultingTransactionInformation.ResultingTransactionInformationType type, string prefix, string source, int locationID, string relatedNumber, int relatedID)
        {
            int id = NewID();
            var record = new TransactionRecord
            {
                Information = new ResultingTransactionInformation
                {
                    InternalId = id, ResultingTransactionNumber = prefix + "-" + id, ResultingTransactionType = type, Source = source, Status = "Submitted",
                    CreationDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm"), Location = FindLocation(locationID)?.LocationName, RelatedTransactionNumber = relatedNumber, RelatedTransactionInternalId = relatedID,
                },
            };
            Company.Transactions.Add(record);
            return record;
        }

        public void RecordItem(TransactionRecord record, int locationID, int binID, int itemID, double quantity, int statusID, string inventoryNumber)
        {
            record.Items.Add(new TransactionItem
            {
                LocationName = FindLocation(locationID)?.LocationName, BinName = FindBin(binID)?.BinName, InventoryItem = Item(itemID), Quantity = quantity, SubmittedQuantity = quantity,
                InventoryStatus = Status(statusID == 0 ? DefaultStatusID : statusID), InventoryNumber = string.IsNullOrEmpty(inventoryNumber) ? null : new InventoryNumber { Name = inventoryNumber },
            });
        }

        /// <summary>
        /// The quantity received or issued so far on an order line.
        /// </summary>
        public double Progress(int orderID, int lineNumber) => Company.LineProgress.TryGetValue(orderID, out var lines) && lines.TryGetValue(lineNumber, out var done) ? done : 0;

        public void AddProgress(int orderID, int lineNumber, double quantity)
        {
            if (!Company.LineProgress.TryGetValue(orderID, out var lines))
                Company.LineProgress[orderID] = lines = new Dictionary<int, double>();
            lines[lineNumber] = Progress(orderID, lineNumber) + quantity;
        }

        #endregion
    }
}
