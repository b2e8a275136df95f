/*
 * Holds a company's whole settings tree: a version number, the company name, a feature-toggle
 * block and one configuration object per workflow area. The XML constructor reads each area from
 * its named child of Settings and falls back to that type's parameterless constructor when the
 * child is absent. ToXML asks each non-null area for its own element and nests them under a new
 * Settings element. Reading looks elements up by name, so the order ToXML writes them in need not
 * match the order the constructor reads them.
 */
using BrisaRex.DataObjects;
using System;
using System.Xml.Linq;

namespace BrisaRex.ConfigurationObjects
{
    public class CompanySettings
    {
        /// <summary>
        /// Gives every area a default instance, so code using a freshly built object finds no null
        /// sections; CurrentVersion stays 0 and CompanyName stays null.
        /// </summary>
        public CompanySettings()
        {
            this.EnabledFeatures = new EnabledFeaturesConfiguration();
            this.GeneralConfiguration = new GeneralConfiguration();
            this.AssignedJobsConfiguration = new AssignedJobsConfiguration();
            this.PickingConfiguration = new PickingConfiguration();
            this.ReceivingConfiguration = new ReceivingConfiguration();
            this.PutAwayConfiguration = new PutAwayConfiguration();
            this.LookupConfiguration = new LookupConfiguration();
            this.CountConfiguration = new CountConfiguration();
            this.MoveConfiguration = new MoveConfiguration();
            this.ManufactureConfiguration = new ManufactureConfiguration();
            this.LicensePlateConfiguration = new LicensePlateConfiguration();
            this.PrintingConfiguration = new PrintingConfiguration();
            this.LocationConfiguration = new LocationConfiguration();
            this.SalesSystemConfiguration = new SalesSystemGlobalConfiguration();
        }

        public CompanySettings(XElement rootElement)
        {
            //Current XML version
            this.CurrentVersion = Convert.ToDouble(rootElement.Element("Version").Value);

            // The null-conditional lets a missing CompanyName element leave the property null
            // instead of throwing.
            this.CompanyName = rootElement.Element("CompanyName")?.Value;

            //Company Parameters
            if (rootElement.Element("EnabledFeatures") != null)
            {
                // EnabledFeatures sits directly under the root, not under Settings, and ToXML
                // writes it back in the same place.
                this.EnabledFeatures = new EnabledFeaturesConfiguration(rootElement.Element("EnabledFeatures"));
            }
            else
            {
                this.EnabledFeatures = new EnabledFeaturesConfiguration();
            }

            //Configuration Parameters
            if (rootElement.Element("Settings").Element("General") != null)
            {
                // Each Settings child below follows the same pattern. If it is present, the XML
                // helper constructor parses it; if it is absent, the parameterless constructor
                // supplies defaults. Helper constructors such as CountConfiguration's also default
                // any individual value that is missing or unparsable.
                this.GeneralConfiguration = new GeneralConfiguration(rootElement.Element("Settings").Element("General"));
            }
            else
            {
                this.GeneralConfiguration = new GeneralConfiguration();
            }

            if(rootElement.Element("Settings").Element("AssignedJobs") != null)
            {
                this.AssignedJobsConfiguration = new AssignedJobsConfiguration(rootElement.Element("Settings").Element("AssignedJobs"));
            }
            else
            {
                this.AssignedJobsConfiguration = new AssignedJobsConfiguration();
            }

            if (rootElement.Element("Settings").Element("Picking") != null)
            {
                this.PickingConfiguration = new PickingConfiguration(rootElement.Element("Settings").Element("Picking"));
            }
            else
            {
                this.PickingConfiguration = new PickingConfiguration();
            }

            if (rootElement.Element("Settings").Element("Receiving") != null)
            {
                this.ReceivingConfiguration = new ReceivingConfiguration(rootElement.Element("Settings").Element("Receiving"));
            }
            else
            {
                this.ReceivingConfiguration = new ReceivingConfiguration();
            }

            if (rootElement.Element("Settings").Element("PutAway") != null)
            {
                this.PutAwayConfiguration = new PutAwayConfiguration(rootElement.Element("Settings").Element("PutAway"));
            }
            else
            {
                this.PutAwayConfiguration = new PutAwayConfiguration();
            }

            if (rootElement.Element("Settings").Element("Lookup") != null)
            {
                this.LookupConfiguration = new LookupConfiguration(rootElement.Element("Settings").Element("Lookup"));
            }
            else
            {
                this.LookupConfiguration = new LookupConfiguration();
            }

            if (rootElement.Element("Settings").Element("Count") != null)
            {
                this.CountConfiguration = new CountConfiguration(rootElement.Element("Settings").Element("Count"));
            }
            else
            {
                this.CountConfiguration = new CountConfiguration();
            }

            if (rootElement.Element("Settings").Element("Move") != null)
            {
                this.MoveConfiguration = new MoveConfiguration(rootElement.Element("Settings").Element("Move"));
            }
            else
            {
                this.MoveConfiguration = new MoveConfiguration();
            }

            if (rootElement.Element("Settings").Element("Manufacture") != null)
            {
                this.ManufactureConfiguration = new ManufactureConfiguration(rootElement.Element("Settings").Element("Manufacture"));
            }
            else
            {
                this.ManufactureConfiguration = new ManufactureConfiguration();
            }

            if (rootElement.Element("Settings").Element("LicensePlate") != null)
            {
                this.LicensePlateConfiguration = new LicensePlateConfiguration(rootElement.Element("Settings").Element("LicensePlate"));
            }
            else
            {
                this.LicensePlateConfiguration = new LicensePlateConfiguration();
            }

            if (rootElement.Element("Settings").Element("Printing") != null)
            {
                this.PrintingConfiguration = new PrintingConfiguration(rootElement.Element("Settings").Element("Printing"));
            }
            else
            {
                this.PrintingConfiguration = new PrintingConfiguration();
            }

            if (rootElement.Element("Settings").Element("LocationSetup") != null)
            {
                // The location area is read from an element named LocationSetup, not from one
                // matching the property name; the element name written back is decided by
                // LocationConfiguration.ToXML.
                this.LocationConfiguration = new LocationConfiguration(rootElement.Element("Settings").Element("LocationSetup"));
            }
            else
            {
                this.LocationConfiguration = new LocationConfiguration();
            }

            if (rootElement.Element("Settings").Element("SalesSystem") != null)
            {
                this.SalesSystemConfiguration = new SalesSystemGlobalConfiguration(rootElement.Element("Settings").Element("SalesSystem"));
            }
            else
            {
                this.SalesSystemConfiguration = new SalesSystemGlobalConfiguration();
            }
        }

        /// <summary>
        /// Read from the required Version element and written back as-is by ToXML.
        /// </summary>
        public double CurrentVersion { get; set; }

        public string CompanyName { get; set; }

        public GeneralConfiguration GeneralConfiguration { get; set; }

        public EnabledFeaturesConfiguration EnabledFeatures { get; set; }

        public AssignedJobsConfiguration AssignedJobsConfiguration { get; set; }

        public PickingConfiguration PickingConfiguration { get; set; }

        public ReceivingConfiguration ReceivingConfiguration { get; set; }

        public PutAwayConfiguration PutAwayConfiguration { get; set; }

        public LookupConfiguration LookupConfiguration { get; set; }

        public CountConfiguration CountConfiguration { get; set; }

        public MoveConfiguration MoveConfiguration { get; set; }

        public ManufactureConfiguration ManufactureConfiguration { get; set; }

        public LicensePlateConfiguration LicensePlateConfiguration { get; set; }

        public PrintingConfiguration PrintingConfiguration { get; set; }
        public LocationConfiguration LocationConfiguration { get; set; }

        public SalesSystemGlobalConfiguration SalesSystemConfiguration { get; set; }

        /// <summary>
        /// Returns the serialised tree, or null if any step throws, in which case error carries the
        /// exception message. On success error is not guaranteed to be empty. Each nested ToXML(out
        /// error) call overwrites it, so it holds whatever the last called section reported, which
        /// is SalesSystemConfiguration whenever that is non-null.
        /// </summary>
        public XElement ToXML(out string error)
        {
            var rootElement = new XElement("CompanySettings");
            var settingsElement = new XElement("Settings");

            // Assigned first so the out parameter has a value even if no nested call sets it.
            error = "";

            try
            {
                rootElement.Add(new XElement("Version", this.CurrentVersion));

                // A null CompanyName produces an empty CompanyName element, which the constructor
                // reads back as an empty string rather than null.
                rootElement.Add(new XElement("CompanyName", this.CompanyName));

                // EnabledFeatures has no null check, unlike the sections below. If it has been set
                // to null the call throws, and the catch turns that into a null return with the
                // message in error.
                rootElement.Add(this.EnabledFeatures.ToXML());

                // A null section is skipped, so its element is absent from the output and the
                // constructor rebuilds it with defaults on the next load.
                if (this.GeneralConfiguration != null)
                {
                    settingsElement.Add(this.GeneralConfiguration.ToXML());
                }

                if (this.AssignedJobsConfiguration != null)
                {
                    settingsElement.Add(this.AssignedJobsConfiguration.ToXML(out error));
                }

                if (this.PickingConfiguration != null)
                {
                    settingsElement.Add(this.PickingConfiguration.ToXML(out error));
                }

                if (this.ReceivingConfiguration != null)
                {
                    settingsElement.Add(this.ReceivingConfiguration.ToXML(out error));
                }

                // Move is written before PutAway here, the reverse of the reading order; this is
                // harmless because lookups are by element name.
                if (this.MoveConfiguration != null)
                {
                    settingsElement.Add(this.MoveConfiguration.ToXML(out error));
                }


                if (this.PutAwayConfiguration != null)
                {
                    settingsElement.Add(this.PutAwayConfiguration.ToXML(out error));
                }

                if (this.LookupConfiguration != null)
                {
                    settingsElement.Add(this.LookupConfiguration.ToXML(out error));
                }

                if (this.CountConfiguration != null)
                {
                    settingsElement.Add(this.CountConfiguration.ToXML(out error));
                }

                if (this.ManufactureConfiguration != null)
                {
                    settingsElement.Add(this.ManufactureConfiguration.ToXML(out error));
                }

                if (this.LicensePlateConfiguration != null)
                {
                    settingsElement.Add(this.LicensePlateConfiguration.ToXML(out error));
                }

                if (this.PrintingConfiguration != null)
                {
                    settingsElement.Add(this.PrintingConfiguration.ToXML(out error));
                }

                if (this.LocationConfiguration != null)
                {
                    settingsElement.Add(this.LocationConfiguration.ToXML(out error));
                }

                if (this.SalesSystemConfiguration != null)
                {
                    settingsElement.Add(this.SalesSystemConfiguration.ToXML(out error));
                }

                // Settings is attached only after every section has been added; if any section
                // throws, the partly built tree is dropped by the null return.
                rootElement.Add(settingsElement);
            }
            catch (Exception ex)
            {
                // Only the message is kept; the exception itself and its stack trace are not
                // passed on.
                error = ex.Message;
                return null;
            }

            return rootElement;
        }
    }
}
