// Stands in for the warehouse server's data: the seed company (configuration, users, stock, orders,
// license plates, work orders, counts, assigned jobs, custom pages) held in memory, and the mobile sessions.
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
    }

    /// <summary>
    /// The one company the server knows, as read from seed.json.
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
            foreach (var user in Company.Users)
                user.Password = SecurityCommon.GenerateHash(user.Password);
        }

        public bool IsCompany(string name) => string.Equals(name, Company.Name, StringComparison.OrdinalIgnoreCase);

        /// <summary>
        /// The seed user with this name and hashed password, or null.
        /// </summary>
        public SeedUser CheckUser(string company, string username, string passwordHash)
        {
            if (!IsCompany(company))
                return null;
            return Company.Users.FirstOrDefault(u => string.Equals(u.Username, username, StringComparison.OrdinalIgnoreCase) && u.Password == passwordHash);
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
    }
}
