/*
 * Holds per-account settings and converts them to and from an XML tree. The XElement constructor
 * reads a flag, a list of location groups (each holding locations with zones), a separate flat
 * list of locations, and a nested workflows section. ToXML writes the same shape back under an
 * AccountSettings root. The parameterless constructor creates the empty collections that the
 * parsing constructor then fills, so it must run first. Child elements are read by position
 * through Elements(), so their tag names are not checked on input.
 */
using BrisaRex.DataObjects;
using System.Collections.Generic;
using System.Xml.Linq;

namespace BrisaRex.ConfigurationObjects
{
    public class AccountSettings
    {
        /// <summary>
        /// Starts with empty lists and a default workflows object, so a freshly built instance can
        /// be added to, counted or serialized straight away.
        /// </summary>
        public AccountSettings()
        {
            AvailableLocationGroups = new List<LocationGroup>();
            AvailableLocations = new List<Location>();
            AvailableWorkflows = new AvailableWorkflowsConfiguration();
        }

        /// <summary>
        /// Tolerates missing sections: an absent AvailableLocationGroups or AvailableLocations
        /// element leaves that list empty. This matches ToXML, which leaves those elements out when
        /// the lists are empty.
        /// </summary>
        public AccountSettings(XElement rootElement)
            : this()
        {
            // The fallback argument here is true, whereas IDs below fall back to 0 and names to an
            // empty string.
            CanChangeInventoryStatus = ConfigurationHelpers.ParseBool(rootElement.Element("CanChangeInventoryStatus"), true);

            XElement locationGroupsXML = rootElement.Element("AvailableLocationGroups");
            XElement locationsXML = rootElement.Element("AvailableLocations");

            // Unlike the flat locations list below, there is no HasElements check here; an empty
            // element simply yields no iterations.
            if (locationGroupsXML != null)
            {
                // Every child is treated as a group whatever its tag, so the LocationGroup name
                // that ToXML writes is not required on input.
                foreach (XElement locationGroupElement in locationGroupsXML.Elements())
                {
                    LocationGroup locationGroup = new LocationGroup();

                    locationGroup.InternalID = ConfigurationHelpers.ParseInt(locationGroupElement.Element("InternalID"), 0);
                    locationGroup.Name = ConfigurationHelpers.ParseString(locationGroupElement.Element("Name"), "");
                    // The presence check comes before calling Elements() because Element returns
                    // null for a missing child. A group written by ToXML with no locations carries
                    // an empty Locations element, which the HasElements test skips.
                    if (locationGroupElement.Element("Locations") != null && locationGroupElement.Element("Locations").HasElements)
                    {
                        foreach (XElement locationElement in locationGroupElement.Element("Locations").Elements())
                        {
                            Location location = new Location();

                            location.InternalID = ConfigurationHelpers.ParseInt(locationElement.Element("InternalID"), 0);
                            location.LocationName = ConfigurationHelpers.ParseString(locationElement.Element("LocationName"), "");
                            // Zones are optional, since ToXML leaves this element out when a
                            // location has none.
                            if (locationElement.Element("Zones") != null)
                            {
                                foreach (XElement zoneElement in locationElement.Element("Zones").Elements())
                                {
                                    Zone zone = new Zone();
                                    zone.InternalID = ConfigurationHelpers.ParseInt(zoneElement.Element("InternalID"), 0);
                                    zone.ZoneName = ConfigurationHelpers.ParseString(zoneElement.Element("ZoneName"), "");
                                    location.Zones.Add(zone);
                                }
                            }

                            locationGroup.Locations.Add(location);
                        }
                    }
                    AvailableLocationGroups.Add(locationGroup);
                }
            }

            // This flat list is kept apart from the locations nested inside groups; the same
            // InternalID can appear in both without being merged.
            if (locationsXML != null && locationsXML.HasElements)
            {
                foreach (XElement locationElement in locationsXML.Elements())
                {
                    Location location = new Location();

                    location.InternalID = ConfigurationHelpers.ParseInt(locationElement.Element("InternalID"), 0);
                    location.LocationName = ConfigurationHelpers.ParseString(locationElement.Element("LocationName"), "");
                    if (locationElement.Element("Zones") != null)
                    {
                        foreach (XElement zoneElement in locationElement.Element("Zones").Elements())
                        {
                            Zone zone = new Zone();
                            zone.InternalID = ConfigurationHelpers.ParseInt(zoneElement.Element("InternalID"), 0);
                            zone.ZoneName = ConfigurationHelpers.ParseString(zoneElement.Element("ZoneName"), "");
                            location.Zones.Add(zone);
                        }
                    }
                    AvailableLocations.Add(location);
                }
            }

            // Always replaces the default object made by the parameterless constructor, even when
            // the AvailableWorkflows element is missing and null is passed.
            AvailableWorkflows = new AvailableWorkflowsConfiguration(rootElement.Element("AvailableWorkflows"));
        }

        /// <summary>
        /// Neither UserName nor CurrentVersion is read by the XML constructor or written by ToXML,
        /// so they do not survive a round trip through XML.
        /// </summary>
        public string UserName
        {
            get;
            set;
        }

        public double CurrentVersion
        {
            get;
            set;
        }

        public bool CanChangeInventoryStatus
        {
            get;
            set;
        }

        public const int ItemLookupPageID = 1;

        public List<LocationGroup> AvailableLocationGroups
        {
            get;
            set;
        }

        public List<Location> AvailableLocations
        {
            get;
            set;
        }

        public AvailableWorkflowsConfiguration AvailableWorkflows
        {
            get;
            set;
        }

        /// <summary>
        /// Writes CanChangeInventoryStatus, AvailableLocationGroups, AvailableLocations and
        /// AvailableWorkflows in that order, the same names the XML constructor looks up. Both
        /// lists and AvailableWorkflows are dereferenced without checks, so they must be non-null.
        /// Example: with no groups, two locations and no zones, the output holds the flag, one
        /// AvailableLocations element with two Location children lacking Zones, and the workflows
        /// element.
        /// </summary>
        public XElement ToXML()
        {
            XElement rootElement = new XElement("AccountSettings");
            XElement locationGroupsXML = new XElement("AvailableLocationGroups");
            XElement locationsXML = new XElement("AvailableLocations");
            rootElement.Add(new XElement("CanChangeInventoryStatus", CanChangeInventoryStatus));
            // An empty list produces no wrapper element at all, and that reads back as an empty
            // list.
            if (AvailableLocationGroups.Count > 0)
            {
                foreach (LocationGroup locationGroup in AvailableLocationGroups)
                {
                    XElement locationGroupXML = new XElement("LocationGroup");
                    // Created for every group even when it has no locations, so such a group emits
                    // an empty Locations element.
                    XElement locationsXMLNode = new XElement("Locations");
                    locationGroupXML.Add(new XElement("InternalID", locationGroup.InternalID));
                    locationGroupXML.Add(new XElement("Name", locationGroup.Name));
                    foreach (Location location in locationGroup.Locations)
                    {
                        XElement locationXML = new XElement("Location");
                        locationXML.Add(new XElement("InternalID", location.InternalID));
                        locationXML.Add(new XElement("LocationName", location.LocationName));
                        // A Zones element is emitted only when the location has at least one zone,
                        // mirroring the optional read.
                        if (location.Zones.Count > 0)
                        {
                            XElement zonesXML = new XElement("Zones");
                            foreach (Zone zone in location.Zones)
                            {
                                XElement zoneXML = new XElement("Zone");
                                zoneXML.Add(new XElement("InternalID", zone.InternalID));
                                zoneXML.Add(new XElement("ZoneName", zone.ZoneName));
                                zonesXML.Add(zoneXML);
                            }
                            locationXML.Add(zonesXML);
                        }
                        locationsXMLNode.Add(locationXML);
                    }
                    locationGroupXML.Add(locationsXMLNode);
                    locationGroupsXML.Add(locationGroupXML);
                }
                rootElement.Add(locationGroupsXML);
            }
            if (AvailableLocations.Count > 0)
            {
                foreach (Location location in AvailableLocations)
                {
                    XElement locationXML = new XElement("Location");
                    locationXML.Add(new XElement("InternalID", location.InternalID));
                    locationXML.Add(new XElement("LocationName", location.LocationName));
                    // Same rule as for grouped locations: no Zones element for a location without
                    // zones.
                    if (location.Zones.Count > 0)
                    {
                        XElement zonesXML = new XElement("Zones");
                        foreach (Zone zone in location.Zones)
                        {
                            XElement zoneXML = new XElement("Zone");
                            zoneXML.Add(new XElement("InternalID", zone.InternalID));
                            zoneXML.Add(new XElement("ZoneName", zone.ZoneName));
                            zonesXML.Add(zoneXML);
                        }
                        locationXML.Add(zonesXML);
                    }
                    locationsXML.Add(locationXML);
                }
                rootElement.Add(locationsXML);
            }

            // Appended last. Its element name comes from AvailableWorkflowsConfiguration.ToXML and
            // has to be AvailableWorkflows for the XML constructor to find it again.
            rootElement.Add(AvailableWorkflows.ToXML());

            return rootElement;
        }
    }
}
