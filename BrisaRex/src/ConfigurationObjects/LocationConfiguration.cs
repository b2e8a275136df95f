/*
 * Loads location groups, each holding its locations, from a LocationSetup XML element and writes
 * them back in the same shape. The constructor walks the LocationGroups children and then each
 * group's Locations, copying InternalID, Name and SubsidiaryID. ToXML nests LocationGroup and
 * Location elements under LocationGroups with those same child names, so the constructor can read
 * its output back.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using BrisaRex.DataObjects;

namespace BrisaRex.ConfigurationObjects
{
    public class LocationConfiguration
    {
        /// <summary>
        /// The empty list means a null element, or one without LocationGroups, still yields a
        /// usable collection with no groups.
        /// </summary>
        public LocationConfiguration() => LocationGroups = new List<LocationGroup>();

        public LocationConfiguration(XElement locationSetupElement) : this()
        {
            if (locationSetupElement != null && locationSetupElement.Element("LocationGroups") != null)
            {
                // Child names are not checked here: every child of LocationGroups is treated as a
                // group, and every child of its Locations as a location.
                foreach (XElement lg in locationSetupElement.Element("LocationGroups").Elements())
                {
                    var locationGroup = new LocationGroup();

                    locationGroup.InternalID = ConfigurationHelpers.ParseInt(lg.Element("InternalID"), 0);
                    locationGroup.Name = ConfigurationHelpers.ParseString(lg.Element("Name"), "");
                    locationGroup.Locations = new List<Location>();

                    // Each group element is required to contain a Locations child, because
                    // Elements() is called on it directly.
                    foreach (XElement l in lg.Element("Locations").Elements())
                    {
                        var location = new Location();

                        location.InternalID = ConfigurationHelpers.ParseInt(l.Element("InternalID"), 0);
                        location.LocationName = ConfigurationHelpers.ParseString(l.Element("Name"), "");
                        location.SubsidiaryID = ConfigurationHelpers.ParseInt(l.Element("SubsidiaryID"), 0);

                        locationGroup.Locations.Add(location);
                    }

                    LocationGroups.Add(locationGroup);

                }
            }

        }

        /// <summary>
        /// Collection of custom locations
        /// </summary>
        public List<LocationGroup> LocationGroups { get; set; }

        /// <summary>
        /// The error value is always set to an empty string. A group with no locations still gets
        /// an empty Locations element, and LocationName is written under the tag Name.
        /// </summary>
        public XElement ToXML(out string error)
        {
            error = string.Empty;

            XElement locationSetup = new XElement("LocationSetup");
            XElement locationGroups = new XElement("LocationGroups");

            foreach (LocationGroup lg in this.LocationGroups)
            {
                XElement lgElement = new XElement("LocationGroup");
                XElement lElement = new XElement("Locations");

                lgElement.Add(new XElement("InternalID", lg.InternalID));
                lgElement.Add(new XElement("Name", lg.Name));

                foreach (Location l in lg.Locations)
                {
                    XElement lEle = new XElement("Location");

                    lEle.Add(new XElement("InternalID", l.InternalID));
                    lEle.Add(new XElement("Name", l.LocationName));
                    lEle.Add(new XElement("SubsidiaryID", l.SubsidiaryID));
                    lElement.Add(lEle);
                }   ///   End of the location loop.

                lgElement.Add(lElement);
                locationGroups.Add(lgElement);

            } //    End of the location group loop.

            locationSetup.Add(locationGroups);

            return locationSetup;
        }

    }
}
