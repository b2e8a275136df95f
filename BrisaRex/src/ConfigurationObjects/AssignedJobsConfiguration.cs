/*
 * Holds three assigned-job flags and maps them between an XML element and properties. The XElement
 * constructor reads each flag with false as the fallback, and ToXML writes them back under an
 * AssignedJobs root.
 */
using System;
using System.Xml.Linq;

namespace BrisaRex.ConfigurationObjects
{
    public class AssignedJobsConfiguration
    {
        public AssignedJobsConfiguration()
        {
        }

        public AssignedJobsConfiguration(XElement xml) : this()
        {
            // A null section leaves every flag at the bool default of false.
            if (xml != null)
            {
                ExcludeAssignedOrdersFromSearch = ConfigurationHelpers.ParseBool(xml.Element("ExcludeAssignedOrdersFromSearch"), false);
                UserCanSelectJob = ConfigurationHelpers.ParseBool(xml.Element("UserCanSelectJob"), false);
                AssignedPickingByTote = ConfigurationHelpers.ParseBool(xml.Element("AssignedPickingByTote"), false);
            }
        }

        public bool ExcludeAssignedOrdersFromSearch
        {
            get;
            set;
        }

        public bool UserCanSelectJob
        {
            get;
            set;
        }

        public bool AssignedPickingByTote
        {
            get;
            set;
        }

        /// <summary>
        /// Exceptions while adding the children are caught: the message goes into error, which
        /// stays empty on success, and the possibly partial root is returned either way.
        /// </summary>
        public XElement ToXML(out string error)
        {
            XElement root = new XElement("AssignedJobs");
            error = "";
            try
            {
                root.Add(new XElement("ExcludeAssignedOrdersFromSearch", ExcludeAssignedOrdersFromSearch));
                root.Add(new XElement("UserCanSelectJob", UserCanSelectJob));
                root.Add(new XElement("AssignedPickingByTote", AssignedPickingByTote));
            }
            catch (Exception ex)
            {
                error = ex.Message;
            }

            return root;
        }
    }
}
