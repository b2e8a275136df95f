using System;
using System.Reflection;
using System.Xml.Linq;

namespace BrisaRex.ConfigurationObjects
{
	/// <summary>
	/// Server settings, read from and written to one XML layout: a Settings root holding a Server
	/// section (Networking, Maintenance, Debugging) and a Mobile section (Debugging).
	/// </summary>
	public class VALNETIAServerSettings
	{
		public const int MinorDebugLevel = 1;

		public const int MajorDebugLevel = 2;

		public const int VerboseDebugLevel = 3;

		/// <summary>
		/// Gets or sets the web service address.
		/// </summary>
		/// <value>
		/// The web service address.
		/// </value>
		public string WebServiceAddress { get; set; }

		/// <summary>
		/// Determines whether to use secure connection.
		/// </summary>
		/// <value>
		///   <c>true</c> if [use secure connection]; otherwise, <c>false</c>.
		/// </value>
		public bool UseSecureConnection { get; set; }

		/// <summary>
		/// Determines whether to use GLN certificate.
		/// </summary>
		/// <value>
		///   <c>true</c> if [use GLN certificate]; otherwise, <c>false</c>.
		/// </value>
		public bool UseGLNCertificate { get; set; }

		/// <summary>
		/// Gets or sets the port number.
		/// </summary>
		/// <value>
		/// The port number.
		/// </value>
		public int PortNumber { get; set; }

		/// <summary>
		/// Gets or sets the minimum mobile application version.
		/// </summary>
		/// <value>
		/// The minimum mobile application version.
		/// </value>
		public string MinimumMobileApplicationVersion { get; set; }

		/// <summary>
		/// Gets or sets the desktop admin tool minimum mobile application version.
		/// </summary>
		/// <value>
		/// The desktop admin tool minimum mobile application version.
		/// </value>
		public string MinimumDesktopAdminToolVersion { get; set; }

		/// <summary>
		/// Gets or sets the invalid mobile client version message.
		/// </summary>
		/// <value>
		/// The invalid mobile client version message.
		/// </value>
		public string InvalidMobileClientVersionMessage { get; set; }

		/// <summary>
		/// Gets or sets the invalid admin tool client version message.
		/// </summary>
		/// <value>
		/// The invalid admin tool client version message.
		/// </value>
		public string InvalidAdminToolClientVersionMessage { get; set; }

		/// <summary>
		/// Gets or sets the cache maintenance day.
		/// </summary>
		/// <value>
		/// The cache maintenance day.
		/// </value>
		public MaintenanceDay CacheMaintenanceDay { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether [server log to console window].
		/// </summary>
		/// <value>
		///   <c>true</c> if [server log to console window]; otherwise, <c>false</c>.
		/// </value>
		public bool ServerLogToConsoleWindow { get; set; }


		/// <summary>
		/// Gets or sets a value indicating whether [server debugging enabled].
		/// </summary>
		/// <value>
		///   <c>true</c> if [server debugging enabled]; otherwise, <c>false</c>.
		/// </value>
		public bool ServerDebuggingEnabled { get; set; }

		/// <summary>
		/// Gets or sets the server purge log event days.
		/// </summary>
		/// <value>
		/// The server purge log event days.
		/// </value>
		public int ServerPurgeLogEventDays { get; set; }

		/// <summary>
		/// Gets or sets the server debug message level.
		/// </summary>
		/// <value>
		/// The server debug message level.
		/// </value>
		public int ServerDebugMessageLevel { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether [mobile debugging enabled].
		/// </summary>
		/// <value>
		///   <c>true</c> if [mobile debugging enabled]; otherwise, <c>false</c>.
		/// </value>
		public bool MobileDebuggingEnabled { get; set; }

		/// <summary>
		/// Gets or sets the mobile purge log event days.
		/// </summary>
		/// <value>
		/// The mobile purge log event days.
		/// </value>
		public int MobilePurgeLogEventDays { get; set; }

		/// <summary>
		/// Gets or sets the mobile debug message level.
		/// </summary>
		/// <value>
		/// The mobile debug message level.
		/// </value>
		public int MobileDebugMessageLevel { get; set; }


		/// <summary>
		/// Expects the Settings element itself, not the document, because it reads the Server and
		/// Mobile children directly. Only sections that are present are read. A missing Server or
		/// Mobile section leaves that section's properties as they were, including the purge days.
		/// </summary>
		public void LoadFromXML(XElement xml)
		{
			string assemblyVersion = "0.0.0.0";
			XElement server = xml.Element("Server");
			XElement mobile = xml.Element("Mobile");
			XElement networkings;
			XElement maintenance;
			XElement debug;
			if (server != null)
			{
				networkings = server.Element("Networking");
				if (networkings != null)
				{
					if (Assembly.GetEntryAssembly() != null)
					{
						assemblyVersion = Assembly.GetEntryAssembly().GetName().Version.Major.ToString()
											+ "." + Assembly.GetEntryAssembly().GetName().Version.Minor.ToString()
											+ "." + Assembly.GetEntryAssembly().GetName().Version.Build.ToString()
											+ ".0";
					}
					this.WebServiceAddress = ConfigurationHelpers.ParseString(networkings.Element("WebServiceAddress"), "");
					this.UseSecureConnection = ConfigurationHelpers.ParseBool(networkings.Element("UseSecureConnection"), false);
					// Missing minimum versions default to the running assembly's version, so a
					// file without them accepts only clients at least as new as this build.
					this.MinimumMobileApplicationVersion = ConfigurationHelpers.ParseString(networkings.Element("MinimumMobileApplicationVersion"), assemblyVersion);
					this.MinimumDesktopAdminToolVersion = ConfigurationHelpers.ParseString(networkings.Element("MinimumDesktopAdminToolVersion"), assemblyVersion);
					this.InvalidMobileClientVersionMessage = ConfigurationHelpers.ParseString(networkings.Element("MobileAppInvalidClientVersionMessage"), "Application version is not compatiable with ObviRix Mobile Warehouse server. Please shutdown the application and update to the latest version.");
					this.InvalidAdminToolClientVersionMessage = ConfigurationHelpers.ParseString(networkings.Element("AdminToolInvalidClientVersionMessage"), "Admin Tool version is not compatiable with ObviRix Mobile Warehouse server. Please retrieve the latest version of the tool.");
					this.UseGLNCertificate = ConfigurationHelpers.ParseBool(networkings.Element("UseGLNCertificate"), false);
					// A missing or unreadable port becomes 0.
					this.PortNumber = ConfigurationHelpers.ParseInt(networkings.Element("PortNumber"), 0);
				}
				maintenance = server.Element("Maintenance");

				// Once CachedData is present, MaintenanceDay with both Day and Time children must
				// also exist, because they are read without null checks.
				if (maintenance != null && maintenance.Element("CachedData") != null)
				{					
					MaintenanceDay d = new MaintenanceDay();
					XElement day = maintenance.Element("CachedData");

					DayOfWeek res;
					// If the day text does not parse, Day keeps MaintenanceDay's default.
					// Enum.TryParse also accepts numeric text, so "3" gives Wednesday, and a
					// number outside the enum such as "9" is still accepted.
					if (Enum.TryParse<DayOfWeek>(day.Element("MaintenanceDay").Element("Day").Value, out res))
					{
						d.Day = res;
					}
					
					// DateTime.Parse uses the current culture and throws FormatException on bad
					// text. ToXML writes only the time of day, such as "02:30:00", so reading it
					// back gives today's date at 02:30. Only the time part carries meaning.
					d.Time = DateTime.Parse((day.Element("MaintenanceDay").Element("Time").Value));
					this.CacheMaintenanceDay = d;
				}

				debug = server.Element("Debugging");
				if (debug != null)
				{
					this.ServerLogToConsoleWindow = ConfigurationHelpers.ParseBool(debug.Element("LogToConsoleWindow"), false);
					this.ServerDebuggingEnabled = ConfigurationHelpers.ParseBool(debug.Element("Enabled"), false);
					this.ServerDebugMessageLevel = ConfigurationHelpers.ParseInt(debug.Element("MessageLevel"), 0);
					// Purge days default to 1 both when the element is missing and when the whole
					// Debugging section is missing.
					this.ServerPurgeLogEventDays = ConfigurationHelpers.ParseInt(debug.Element("PurgeLogEventDays"), 1);
				}
				else
                {
					// Keeps the one-day purge default when the Debugging section is absent. The
					// other server debug flags keep their previous values.
					this.ServerPurgeLogEventDays = 1;
                }
			}


			if (mobile != null)
			{
				debug = mobile.Element("Debugging");
				if (debug != null)
				{
					this.MobileDebuggingEnabled = ConfigurationHelpers.ParseBool(debug.Element("Enabled"), false);
					this.MobileDebugMessageLevel = ConfigurationHelpers.ParseInt(debug.Element("MessageLevel"), 0);
					this.MobilePurgeLogEventDays = ConfigurationHelpers.ParseInt(debug.Element("PurgeLogEventDays"), 1);					
                }
				else
				{
					// Same one-day default as the server purge days when the mobile Debugging
					// section is absent.
					this.MobilePurgeLogEventDays = 1;
				}
			}

		}

		/// <summary>
		/// Builds the layout that LoadFromXML reads. Bool values are written as "true" or "false",
		/// which is the text ParseBool is given back.
		/// </summary>
		public XDocument ToXML()
		{
			XDocument configDoc = new XDocument();
			XElement configSettings = new XElement("Settings");
			XElement serverConfig = new XElement("Server");
			XElement mobileConfig = new XElement("Mobile");

			XElement elem = new XElement("Networking");
			
			elem.Add(new XElement("WebServiceAddress", this.WebServiceAddress));
			elem.Add(new XElement("UseSecureConnection", this.UseSecureConnection));
			elem.Add(new XElement("MinimumMobileApplicationVersion", this.MinimumMobileApplicationVersion));
			elem.Add(new XElement("MinimumDesktopAdminToolVersion", this.MinimumDesktopAdminToolVersion));
			elem.Add(new XElement("MobileAppInvalidClientVersionMessage", this.InvalidMobileClientVersionMessage));
			elem.Add(new XElement("AdminToolInvalidClientVersionMessage", this.InvalidAdminToolClientVersionMessage));
			elem.Add(new XElement("UseGLNCertificate", this.UseGLNCertificate));
			elem.Add(new XElement("PortNumber", this.PortNumber));
			
			serverConfig.Add(elem);
			elem = new XElement("Maintenance");
			// With no maintenance day, an empty Maintenance element is still written. LoadFromXML
			// then finds no CachedData and leaves CacheMaintenanceDay unchanged.
			if (this.CacheMaintenanceDay != null)
			{
				XElement item = new XElement("CachedData");
				XElement item2 = new XElement("MaintenanceDay");
				item2.Add(new XElement("Day", this.CacheMaintenanceDay.Day.ToString()));
				// Only the time of day is stored, because the date part of Time has no meaning for
				// a weekly slot.
				item2.Add(new XElement("Time", this.CacheMaintenanceDay.Time.TimeOfDay.ToString()));
				item.Add(item2);
				elem.Add(item);
			}
			serverConfig.Add(elem);

			// The server Debugging section is always written, so reloading the file never falls
			// back to the section-missing defaults.
			XElement serverDebug = new XElement("Debugging");
			serverDebug.Add(new XElement("LogToConsoleWindow", this.ServerLogToConsoleWindow));
			serverDebug.Add(new XElement("Enabled", this.ServerDebuggingEnabled));
			serverDebug.Add(new XElement("MessageLevel", this.ServerDebugMessageLevel));
			serverDebug.Add(new XElement("PurgeLogEventDays", this.ServerPurgeLogEventDays));
			serverConfig.Add(serverDebug);

			XElement mobileDebug = new XElement("Debugging");
			mobileDebug.Add(new XElement("Enabled", this.MobileDebuggingEnabled));
			mobileDebug.Add(new XElement("MessageLevel", this.MobileDebugMessageLevel));
			mobileDebug.Add(new XElement("PurgeLogEventDays", this.MobilePurgeLogEventDays));
			mobileConfig.Add(mobileDebug);

			configSettings.Add(serverConfig);
			configSettings.Add(mobileConfig);
			configDoc.Add(configSettings);
			return configDoc;
		}
	}
}
