/*
 * Reads a workflow availability configuration from an XML element into enabled flags, menu-entry
 * lists, operation lists and custom workflow definitions, and ToXML writes the same shape back
 * out. The XElement constructor first runs the parameterless one so every list exists, then looks
 * up each known section by element name. A null root turns on every flag except
 * AssignedJobsEnabled, while a missing section leaves its flag false. The put-away and license
 * plate sections also get a fixed set of operations, each added as enabled when the configuration
 * does not list it. ToXML always emits the ten fixed sections in one order, and adds MenuEntries,
 * Operations and CustomWorkflows only when the matching list has items.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace BrisaRex.ConfigurationObjects
{
  public class AvailableWorkflowsConfiguration
  {
    /// <summary>
    /// The constants without spaces double as XML element names in both the constructor and ToXML.
    /// A value with a space, such as "Receive to Bin", is not a legal XML name, and XElement would
    /// reject it.
    /// </summary>
    public const string AssignedJobsWorkflow = "Assigned Jobs";
    public const string PickingWorkflow = "Picking";
    public const string TotePickingWorkflow = "Tote";
    public const string NonTotePickingWorkflow = "Non-Tote";
    public const string ReceivingWorkflow = "Receiving";
    public const string ReceiveToBinWorkflow = "Receive to Bin";
    public const string ReceiveToStagingWorkflow = "Receive to Staging";
    public const string PutAwayWorkflow = "PutAway";
    /// <summary>
    /// Also used as the name of the license plate "Move" operation in both the backfill and the
    /// defaults below.
    /// </summary>
    public const string MoveWorkflow = "Move";
    public const string LookupWorkflow = "Lookup";
    public const string TransactionLookupWorkflow = "Transaction";
    public const string ItemLookupWorkflow = "Item";
    public const string BinLookupWorkflow = "Bin";
    public const string CountWorkflow = "Count";
    /// <summary>
    /// Contains a space, so the license plate section's element is named by LicensePlateWorkflowXML
    /// instead.
    /// </summary>
    public const string LicensePlateWorkflow = "License Plate";
    public const string LicensePlateBuildWorkflow = "Build";
    public const string LicensePlateBuildFromBinWorkflow = "Build From Bin";
    /// <summary>
    /// Has the same text as LookupWorkflow, so a comparison against "Lookup" cannot tell the two
    /// apart.
    /// </summary>
    public const string LicensePlateLookupWorkflow = "Lookup";
    public const string ResumeWorkflow = "Resume";
    public const string ManufactureWorkflow = "Manufacture";
    /// <summary>
    /// The element name for the license plate section; the constructor and ToXML also spell the
    /// same text as the literal "LicensePlate".
    /// </summary>
    public const string LicensePlateWorkflowXML = "LicensePlate";

    /// <summary>
    /// Creates every list empty so the parser can call Add and ToXML can read Count without null
    /// checks. All flags start false.
    /// </summary>
    public AvailableWorkflowsConfiguration()
    {
      PickingWorkflowMenus = new List<WorkflowMenuItem>();
      ReceivingWorkflowMenus = new List<WorkflowMenuItem>();
      PutAwayWorkflowMenus = new List<WorkflowMenuItem>();
      PutAwayOperations = new List<WorkflowOperation>();
      MoveWorkflowMenus = new List<WorkflowMenuItem>();
      LookupWorkflowMenus = new List<WorkflowMenuItem>();
      CountWorkflowMenus = new List<WorkflowMenuItem>();
      ManufactureWorkflowMenus = new List<WorkflowMenuItem>();
      LicensePlateWorkflowMenus = new List<WorkflowMenuItem>();
      LicensePlateOperations = new List<WorkflowOperation>();
      ResumeWorkflowMenus = new List<WorkflowMenuItem>();
      CustomWorkflows = new List<CustomWorkflow>();
    }

    /// <summary>
    /// Reads each section by element name in a fixed order, and the order of sections in the input
    /// does not matter. The passed element's own name is never checked. Lookups are case-sensitive,
    /// so a "picking" element would not match "Picking". A null argument takes the legacy path at
    /// the end instead.
    /// </summary>
    public AvailableWorkflowsConfiguration(XElement availableWorkflowsElement) : this()
    {
      if (availableWorkflowsElement != null)
      {
        // AssignedJobs carries only an enabled flag. An absent element, an absent attribute or a
        // value that TryParse rejects all leave it false.
        if (availableWorkflowsElement.Element("AssignedJobs") != null &&
            availableWorkflowsElement.Element("AssignedJobs").Attribute("enabled") != null)
        {
          bool configURLValue;
          // bool.TryParse accepts "true" or "false" in any letter case, with surrounding
          // whitespace allowed. Values such as "1" or "yes" fail, and the flag keeps its false
          // default.
          if (bool.TryParse(availableWorkflowsElement.Element("AssignedJobs").Attribute("enabled").Value, out configURLValue))
          {
            AssignedJobsEnabled = configURLValue;
          }
        }

        // A Picking element with no enabled attribute still leaves PickingEnabled false. Menu
        // entries are read whether or not the flag is on, so a disabled section can still carry
        // menus.
        if (availableWorkflowsElement.Element(PickingWorkflow) != null)
        {
          if (availableWorkflowsElement.Element(PickingWorkflow).Attribute("enabled") != null)
          {
            bool configURLValue;
            if (bool.TryParse(availableWorkflowsElement.Element(PickingWorkflow).Attribute("enabled").Value, out configURLValue))
            {
              PickingEnabled = configURLValue;
            }
          }

          // Every child of MenuEntries becomes an entry in document order, whatever its element
          // name. DisplayText takes the element's full text content, and PageName is null when the
          // name attribute is missing.
          if (availableWorkflowsElement.Element(PickingWorkflow).Element("MenuEntries") != null)
          {
            foreach (XElement entry in availableWorkflowsElement.Element(PickingWorkflow).Element("MenuEntries").Elements())
            {
              WorkflowMenuItem menuItem = new WorkflowMenuItem();
              menuItem.DisplayText = entry.Value;
              menuItem.PageName = entry.Attribute("name")?.Value;
              PickingWorkflowMenus.Add(menuItem);
            }
          }
        }

        if (availableWorkflowsElement.Element(ReceivingWorkflow) != null)
        {
          if (availableWorkflowsElement.Element(ReceivingWorkflow).Attribute("enabled") != null)
          {
            bool configURLValue;
            if (bool.TryParse(availableWorkflowsElement.Element(ReceivingWorkflow).Attribute("enabled").Value, out configURLValue))
            {
              ReceivingEnabled = configURLValue;
            }
          }

          if (availableWorkflowsElement.Element(ReceivingWorkflow).Element("MenuEntries") != null)
          {
            foreach (XElement entry in availableWorkflowsElement.Element(ReceivingWorkflow).Element("MenuEntries").Elements())
            {
              WorkflowMenuItem menuItem = new WorkflowMenuItem();
              menuItem.DisplayText = entry.Value;
              menuItem.PageName = entry.Attribute("name")?.Value;
              ReceivingWorkflowMenus.Add(menuItem);
            }
          }
        }

        // The put-away operation list gets entries only when this element exists. Without a
        // PutAway element, or with a null root, PutAwayOperations stays empty.
        if (availableWorkflowsElement.Element(PutAwayWorkflow) != null)
        {
          if (availableWorkflowsElement.Element(PutAwayWorkflow).Attribute("enabled") != null)
          {
            bool configURLValue;
            if (bool.TryParse(availableWorkflowsElement.Element(PutAwayWorkflow).Attribute("enabled").Value, out configURLValue))
            {
              PutAwayEnabled = configURLValue;
            }
          }

          if (availableWorkflowsElement.Element(PutAwayWorkflow).Element("MenuEntries") != null)
          {
            foreach (XElement entry in availableWorkflowsElement.Element(PutAwayWorkflow).Element("MenuEntries").Elements())
            {
              WorkflowMenuItem menuItem = new WorkflowMenuItem();
              menuItem.DisplayText = entry.Value;
              menuItem.PageName = entry.Attribute("name")?.Value;
              PutAwayWorkflowMenus.Add(menuItem);
            }
          }

          // Operations are read in document order, and unknown names and duplicates are kept as
          // they are. ParseBool is given true as its default value.
          if (availableWorkflowsElement.Element(PutAwayWorkflow).Element("Operations") != null)
          {
            foreach (XElement entry in availableWorkflowsElement.Element(PutAwayWorkflow).Element("Operations").Elements())
            {
              WorkflowOperation operation = new WorkflowOperation();
              operation.IsEnabled = entry.ParseBool(defaultValue: true);
              operation.Operation = entry.Attribute("operation")?.Value;
              PutAwayOperations.Add(operation);
            }

            //If operations are defined, need to make sure there are not any that are on by default but not defined
            if (!PutAwayOperations.Any(x => x.Operation == "Put-Away as License Plate"))
            {
              // The backfill matches names exactly and case-sensitively, and appends missing names
              // after the configured ones in a fixed order. For example, an Operations list
              // holding only "Break to Bin" set false ends as: Break to Bin false, then Put-Away
              // as License Plate, Put-Away as Items and Break and Put-Away, all true. An
              // Operations element with no children ends with the same four as the branch below.
              PutAwayOperations.Add(new WorkflowOperation()
              {
                Operation = "Put-Away as License Plate",
                IsEnabled = true
              });
            }

            if (!PutAwayOperations.Any(x => x.Operation == "Put-Away as Items"))
            {
              PutAwayOperations.Add(new WorkflowOperation()
              {
                Operation = "Put-Away as Items",
                IsEnabled = true
              });
            }

            if (!PutAwayOperations.Any(x => x.Operation == "Break to Bin"))
            {
              PutAwayOperations.Add(new WorkflowOperation()
              {
                Operation = "Break to Bin",
                IsEnabled = true
              });
            }

            if (!PutAwayOperations.Any(x => x.Operation == "Break and Put-Away"))
            {
              PutAwayOperations.Add(new WorkflowOperation()
              {
                Operation = "Break and Put-Away",
                IsEnabled = true
              });
            }
          }
          else
          {
            //If operations are not defined in configurations, need to add the defaults
            PutAwayOperations.Add(new WorkflowOperation()
            {
              Operation = "Put-Away as License Plate",
              IsEnabled = true
            });

            // These are the same names in the same order as the backfill above. An absent
            // Operations element and an empty one therefore produce identical lists.
            PutAwayOperations.Add(new WorkflowOperation()
            {
              Operation = "Put-Away as Items",
              IsEnabled = true
            });

            PutAwayOperations.Add(new WorkflowOperation()
            {
              Operation = "Break to Bin",
              IsEnabled = true
            });

            PutAwayOperations.Add(new WorkflowOperation()
            {
              Operation = "Break and Put-Away",
              IsEnabled = true
            });
          }
        }

        if (availableWorkflowsElement.Element(MoveWorkflow) != null)
        {
          if (availableWorkflowsElement.Element(MoveWorkflow).Attribute("enabled") != null)
          {
            bool configURLValue;
            if (bool.TryParse(availableWorkflowsElement.Element(MoveWorkflow).Attribute("enabled").Value, out configURLValue))
            {
              MoveEnabled = configURLValue;
            }
          }

          if (availableWorkflowsElement.Element(MoveWorkflow).Element("MenuEntries") != null)
          {
            foreach (XElement entry in availableWorkflowsElement.Element(MoveWorkflow).Element("MenuEntries").Elements())
            {
              WorkflowMenuItem menuItem = new WorkflowMenuItem();
              menuItem.DisplayText = entry.Value;
              menuItem.PageName = entry.Attribute("name")?.Value;
              MoveWorkflowMenus.Add(menuItem);
            }
          }
        }

        // The literal "Lookup" is the same text as LookupWorkflow.
        if (availableWorkflowsElement.Element("Lookup") != null)
        {
          if (availableWorkflowsElement.Element("Lookup").Attribute("enabled") != null)
          {
            bool configURLValue;
            if (bool.TryParse(availableWorkflowsElement.Element("Lookup").Attribute("enabled").Value, out configURLValue))
            {
              LookupEnabled = configURLValue;
            }
          }

          if (availableWorkflowsElement.Element("Lookup").Element("MenuEntries") != null)
          {
            foreach (XElement entry in availableWorkflowsElement.Element("Lookup").Element("MenuEntries").Elements())
            {
              WorkflowMenuItem menuItem = new WorkflowMenuItem();
              menuItem.DisplayText = entry.Value;
              menuItem.PageName = entry.Attribute("name")?.Value;
              LookupWorkflowMenus.Add(menuItem);
            }
          }
        }

        if (availableWorkflowsElement.Element(CountWorkflow) != null)
        {
          if (availableWorkflowsElement.Element(CountWorkflow).Attribute("enabled") != null)
          {
            bool configURLValue;
            if (bool.TryParse(availableWorkflowsElement.Element(CountWorkflow).Attribute("enabled").Value, out configURLValue))
            {
              CountEnabled = configURLValue;
            }
          }

          if (availableWorkflowsElement.Element(CountWorkflow).Element("MenuEntries") != null)
          {
            foreach (XElement entry in availableWorkflowsElement.Element(CountWorkflow).Element("MenuEntries").Elements())
            {
              WorkflowMenuItem menuItem = new WorkflowMenuItem();
              menuItem.DisplayText = entry.Value;
              menuItem.PageName = entry.Attribute("name")?.Value;
              CountWorkflowMenus.Add(menuItem);
            }
          }
        }

        if (availableWorkflowsElement.Element(ManufactureWorkflow) != null)
        {
          if (availableWorkflowsElement.Element(ManufactureWorkflow).Attribute("enabled") != null)
          {
            bool configURLValue;
            if (bool.TryParse(availableWorkflowsElement.Element(ManufactureWorkflow).Attribute("enabled").Value, out configURLValue))
            {
              ManufactureEnabled = configURLValue;
            }
          }

          if (availableWorkflowsElement.Element(ManufactureWorkflow).Element("MenuEntries") != null)
          {
            foreach (XElement entry in availableWorkflowsElement.Element(ManufactureWorkflow).Element("MenuEntries").Elements())
            {
              WorkflowMenuItem menuItem = new WorkflowMenuItem();
              menuItem.DisplayText = entry.Value;
              menuItem.PageName = entry.Attribute("name")?.Value;
              ManufactureWorkflowMenus.Add(menuItem);
            }
          }
        }

        // The section's enabled flag and menus are read exactly like the others. Its operations
        // follow the same define-then-backfill rule as put-away, but with six names.
        if (availableWorkflowsElement.Element(LicensePlateWorkflowXML) != null)
        {
          if (availableWorkflowsElement.Element(LicensePlateWorkflowXML).Attribute("enabled") != null)
          {
            bool configURLValue;
            if (bool.TryParse(availableWorkflowsElement.Element(LicensePlateWorkflowXML).Attribute("enabled").Value, out configURLValue))
            {
              LicensePlateEnabled = configURLValue;
            }
          }

          if (availableWorkflowsElement.Element(LicensePlateWorkflowXML).Element("MenuEntries") != null)
          {
            foreach (XElement entry in availableWorkflowsElement.Element(LicensePlateWorkflowXML).Element("MenuEntries").Elements())
            {
              WorkflowMenuItem menuItem = new WorkflowMenuItem();
              menuItem.DisplayText = entry.Value;
              menuItem.PageName = entry.Attribute("name")?.Value;
              LicensePlateWorkflowMenus.Add(menuItem);
            }
          }

          // The literal "LicensePlate" equals LicensePlateWorkflowXML, so this reads the same
          // element checked above.
          if (availableWorkflowsElement.Element("LicensePlate").Element("Operations") != null)
          {
            foreach (XElement entry in availableWorkflowsElement.Element("LicensePlate").Element("Operations").Elements())
            {
              WorkflowOperation operation = new WorkflowOperation();
              operation.IsEnabled = entry.ParseBool(defaultValue: true);
              operation.Operation = entry.Attribute("operation")?.Value;
              LicensePlateOperations.Add(operation);
            }

            //If operations are defined, need to make sure there are not any that are on by default but not defined
            if (!LicensePlateOperations.Any(x => x.Operation == MoveWorkflow))
            {
              // Names are matched exactly. "Break and Put Away" here and "Break and Put-Away" in
              // the put-away list are different strings, and each list only checks its own
              // spelling. An entry configured as "move" in lower case would not match, so a second
              // "Move" entry would be appended.
              LicensePlateOperations.Add(new WorkflowOperation()
              {
                Operation = MoveWorkflow,
                IsEnabled = true
              });
            }

            if (!LicensePlateOperations.Any(x => x.Operation == "Split"))
            {
              LicensePlateOperations.Add(new WorkflowOperation()
              {
                Operation = "Split",
                IsEnabled = true
              });
            }

            if (!LicensePlateOperations.Any(x => x.Operation == "Combine"))
            {
              LicensePlateOperations.Add(new WorkflowOperation()
              {
                Operation = "Combine",
                IsEnabled = true
              });
            }

            if (!LicensePlateOperations.Any(x => x.Operation == "Break and Put Away"))
            {
              LicensePlateOperations.Add(new WorkflowOperation()
              {
                Operation = "Break and Put Away",
                IsEnabled = true
              });
            }

            if (!LicensePlateOperations.Any(x => x.Operation == "Break to Bin"))
            {
              LicensePlateOperations.Add(new WorkflowOperation()
              {
                Operation = "Break to Bin",
                IsEnabled = true
              });
            }

            if (!LicensePlateOperations.Any(x => x.Operation == "Toggle is Pickable"))
            {
              LicensePlateOperations.Add(new WorkflowOperation()
              {
                Operation = "Toggle is Pickable",
                IsEnabled = true
              });
            }
          }
          else
          {
            //If operations are not defined in configurations, need to add the defaults
            LicensePlateOperations.Add(new WorkflowOperation()
            {
              Operation = MoveWorkflow,
              IsEnabled = true
            });

            // These follow the same order as the backfill above: Move, Split, Combine, Break and
            // Put Away, Break to Bin, Toggle is Pickable.
            LicensePlateOperations.Add(new WorkflowOperation()
            {
              Operation = "Split",
              IsEnabled = true
            });

            LicensePlateOperations.Add(new WorkflowOperation()
            {
              Operation = "Combine",
              IsEnabled = true
            });

            LicensePlateOperations.Add(new WorkflowOperation()
            {
              Operation = "Break and Put Away",
              IsEnabled = true
            });

            LicensePlateOperations.Add(new WorkflowOperation()
            {
              Operation = "Break to Bin",
              IsEnabled = true
            });

            LicensePlateOperations.Add(new WorkflowOperation()
            {
              Operation = "Toggle is Pickable",
              IsEnabled = true
            });
          }
        }

        if (availableWorkflowsElement.Element(ResumeWorkflow) != null)
        {
          if (availableWorkflowsElement.Element(ResumeWorkflow).Attribute("enabled") != null)
          {
            bool configURLValue;
            if (bool.TryParse(availableWorkflowsElement.Element(ResumeWorkflow).Attribute("enabled").Value, out configURLValue))
            {
              ResumeEnabled = configURLValue;
            }
          }

          if (availableWorkflowsElement.Element(ResumeWorkflow).Element("MenuEntries") != null)
          {
            foreach (XElement entry in availableWorkflowsElement.Element(ResumeWorkflow).Element("MenuEntries").Elements())
            {
              WorkflowMenuItem menuItem = new WorkflowMenuItem();
              menuItem.DisplayText = entry.Value;
              menuItem.PageName = entry.Attribute("name")?.Value;
              ResumeWorkflowMenus.Add(menuItem);
            }
          }
        }

        // Custom workflows have no enabled flag. Each child becomes one workflow whatever its
        // element name, with WorkflowName from displayText and PageName from name, each null when
        // the attribute is absent.
        if (availableWorkflowsElement.Element("CustomWorkflows") != null)
        {
          foreach (XElement entry in availableWorkflowsElement.Element("CustomWorkflows").Elements())
          {
            CustomWorkflow thisWorkflow = new CustomWorkflow();
            thisWorkflow.WorkflowName = entry.Attribute("displayText")?.Value;
            thisWorkflow.PageName = entry.Attribute("name")?.Value;
            // Only children under MenuEntries are read. Any other child of the workflow element is
            // ignored.
            if (entry.Element("MenuEntries") != null)
            {
              foreach (XElement item in entry.Element("MenuEntries").Elements())
              {
                WorkflowMenuItem menuItem = new WorkflowMenuItem();
                menuItem.DisplayText = item.Value;
                menuItem.PageName = item.Attribute("name")?.Value;
                // MenuItems must already be a non-null list on the new CustomWorkflow, or this Add
                // throws.
                thisWorkflow.MenuItems.Add(menuItem);
              }
            }

            CustomWorkflows.Add(thisWorkflow);
          }
        }
      }
      else //No configuration supplied - we want to support the legacy behavior
      {
        // Every flag except AssignedJobsEnabled turns on, while the menu and operation lists stay
        // empty. ToXML of this object then writes PutAway and LicensePlate elements without
        // Operations, and parsing that output adds the default operations.
        PickingEnabled = true;
        ReceivingEnabled = true;
        PutAwayEnabled = true;
        MoveEnabled = true;
        LookupEnabled = true;
        CountEnabled = true;
        ManufactureEnabled = true;
        LicensePlateEnabled = true;
        ResumeEnabled = true;
      }
    }

    /// <summary>
    /// Builds a new AvailableWorkflows element on each call. The ten fixed sections are always
    /// emitted, even when disabled, each with its enabled attribute, so parsing the result restores
    /// every flag. Every list property must be non-null, because Count is read without checks.
    /// </summary>
    public XElement ToXML()
    {
      XElement result = new XElement("AvailableWorkflows");
      XElement assignedJobsNode = new XElement("AssignedJobs");
      XElement pickingNode = new XElement(PickingWorkflow);
      XElement receivingNode = new XElement(ReceivingWorkflow);
      XElement putAwayNode = new XElement(PutAwayWorkflow);
      XElement moveNode = new XElement(MoveWorkflow);
      XElement lookUpNode = new XElement("Lookup");
      XElement countingNode = new XElement(CountWorkflow);
      XElement manufactureNode = new XElement(ManufactureWorkflow);
      XElement licensePlateNode = new XElement("LicensePlate");
      XElement resumeNode = new XElement(ResumeWorkflow);

      // SetAttributeValue writes a bool as lowercase "true" or "false", which bool.TryParse reads
      // back.
      assignedJobsNode.SetAttributeValue("enabled", AssignedJobsEnabled);
      pickingNode.SetAttributeValue("enabled", PickingEnabled);
      // MenuEntries is written only for a non-empty list. An absent element and an empty one both
      // parse back to an empty list, so nothing is lost.
      if (PickingWorkflowMenus.Count > 0)
      {
        XElement pickingMenus = new XElement("MenuEntries");
        foreach (WorkflowMenuItem item in PickingWorkflowMenus)
        {
          // A null DisplayText gives an empty element, which parses back as an empty string rather
          // than null. A null PageName makes SetAttributeValue drop the attribute, which parses
          // back as null. Entries are written as MenuEntry elements, though the parser accepts any
          // child name.
          XElement newMenu = new XElement("MenuEntry", item.DisplayText);
          newMenu.SetAttributeValue("name", item.PageName);
          pickingMenus.Add(newMenu);
        }
        pickingNode.Add(pickingMenus);
      }

      receivingNode.SetAttributeValue("enabled", ReceivingEnabled);
      if (ReceivingWorkflowMenus.Count > 0)
      {
        XElement receivingMenus = new XElement("MenuEntries");
        foreach (WorkflowMenuItem item in ReceivingWorkflowMenus)
        {
          XElement newMenu = new XElement("MenuEntry", item.DisplayText);
          newMenu.SetAttributeValue("name", item.PageName);
          receivingMenus.Add(newMenu);
        }
        receivingNode.Add(receivingMenus);
      }

      putAwayNode.SetAttributeValue("enabled", PutAwayEnabled);
      if (PutAwayWorkflowMenus.Count > 0)
      {
        XElement putAwayMenus = new XElement("MenuEntries");
        foreach (WorkflowMenuItem item in PutAwayWorkflowMenus)
        {
          XElement newMenu = new XElement("MenuEntry", item.DisplayText);
          newMenu.SetAttributeValue("name", item.PageName);
          putAwayMenus.Add(newMenu);
        }
        putAwayNode.Add(putAwayMenus);
      }
      // After a parse that found a PutAway element, this list holds at least the four defaults, so
      // Operations is written. A list emptied in code omits the element, and parsing the output
      // adds the four defaults back.
      if (PutAwayOperations.Count > 0)
      {
        XElement putAwayOperations = new XElement("Operations");
        foreach (WorkflowOperation operation in PutAwayOperations)
        {
          // IsEnabled becomes the element's text ("true" or "false") and the name goes into the
          // operation attribute, which are the two places the constructor reads.
          XElement newOperation = new XElement("Operation", operation.IsEnabled);
          newOperation.SetAttributeValue("operation", operation.Operation);
          putAwayOperations.Add(newOperation);
        }
        putAwayNode.Add(putAwayOperations);
      }

      moveNode.SetAttributeValue("enabled", MoveEnabled);
      if (MoveWorkflowMenus.Count > 0)
      {
        XElement moveMenus = new XElement("MenuEntries");
        foreach (WorkflowMenuItem item in MoveWorkflowMenus)
        {
          XElement newMenu = new XElement("MenuEntry", item.DisplayText);
          newMenu.SetAttributeValue("name", item.PageName);
          moveMenus.Add(newMenu);
        }
        moveNode.Add(moveMenus);
      }

      lookUpNode.SetAttributeValue("enabled", LookupEnabled);
      if (LookupWorkflowMenus.Count > 0)
      {
        XElement lookupMenus = new XElement("MenuEntries");
        foreach (WorkflowMenuItem item in LookupWorkflowMenus)
        {
          XElement newMenu = new XElement("MenuEntry", item.DisplayText);
          newMenu.SetAttributeValue("name", item.PageName);
          lookupMenus.Add(newMenu);
        }
        lookUpNode.Add(lookupMenus);
      }

      countingNode.SetAttributeValue("enabled", CountEnabled);
      if (CountWorkflowMenus.Count > 0)
      {
        XElement countingMenus = new XElement("MenuEntries");
        foreach (WorkflowMenuItem item in CountWorkflowMenus)
        {
          XElement newMenu = new XElement("MenuEntry", item.DisplayText);
          newMenu.SetAttributeValue("name", item.PageName);
          countingMenus.Add(newMenu);
        }
        countingNode.Add(countingMenus);
      }

      manufactureNode.SetAttributeValue("enabled", ManufactureEnabled);
      if (ManufactureWorkflowMenus.Count > 0)
      {
        XElement manufactureMenus = new XElement("MenuEntries");
        foreach (WorkflowMenuItem item in ManufactureWorkflowMenus)
        {
          XElement newMenu = new XElement("MenuEntry", item.DisplayText);
          newMenu.SetAttributeValue("name", item.PageName);
          manufactureMenus.Add(newMenu);
        }
        manufactureNode.Add(manufactureMenus);
      }

      licensePlateNode.SetAttributeValue("enabled", LicensePlateEnabled);
      if (LicensePlateWorkflowMenus.Count > 0)
      {
        XElement LicensePlateMenus = new XElement("MenuEntries");
        foreach (WorkflowMenuItem item in LicensePlateWorkflowMenus)
        {
          XElement newMenu = new XElement("MenuEntry", item.DisplayText);
          newMenu.SetAttributeValue("name", item.PageName);
          LicensePlateMenus.Add(newMenu);
        }
        licensePlateNode.Add(LicensePlateMenus);
      }
      // This uses the same layout as the put-away operations. Parsing the output keeps each
      // written IsEnabled and adds back any of the six default names that were removed in code.
      if (LicensePlateOperations.Count > 0)
      {
        XElement licensePlateOperations = new XElement("Operations");
        foreach (WorkflowOperation operation in LicensePlateOperations)
        {
          XElement newOperation = new XElement("Operation", operation.IsEnabled);
          newOperation.SetAttributeValue("operation", operation.Operation);
          licensePlateOperations.Add(newOperation);
        }
        licensePlateNode.Add(licensePlateOperations);
      }

      resumeNode.SetAttributeValue("enabled", ResumeEnabled);
      if (ResumeWorkflowMenus.Count > 0)
      {
        XElement resumeMenus = new XElement("MenuEntries");
        foreach (WorkflowMenuItem item in ResumeWorkflowMenus)
        {
          XElement newMenu = new XElement("MenuEntry", item.DisplayText);
          newMenu.SetAttributeValue("name", item.PageName);
          resumeMenus.Add(newMenu);
        }
        resumeNode.Add(resumeMenus);
      }

      // The append order fixes the child order of the output. The parser looks sections up by
      // name, so it does not depend on this order.
      result.Add(assignedJobsNode);
      result.Add(pickingNode);
      result.Add(receivingNode);
      result.Add(putAwayNode);
      result.Add(moveNode);
      result.Add(lookUpNode);
      result.Add(countingNode);
      result.Add(manufactureNode);
      result.Add(licensePlateNode);
      result.Add(resumeNode);

      //Custom Workflows
      if (CustomWorkflows.Count > 0)
      {
        // Written only when at least one custom workflow exists. Each one becomes a CustomWorkflow
        // element.
        XElement customworkflowNode = new XElement("CustomWorkflows");
        foreach (CustomWorkflow thisWorkflow in CustomWorkflows)
        {
          XElement newXELement = new XElement("CustomWorkflow");
          // A null WorkflowName or PageName drops the attribute, matching the null the parser
          // assigns when the attribute is missing.
          newXELement.SetAttributeValue("displayText", thisWorkflow.WorkflowName);
          newXELement.SetAttributeValue("name", thisWorkflow.PageName);
          if (thisWorkflow.MenuItems.Count > 0)
          {
            XElement customWorkflowMenus = new XElement("MenuEntries");
            foreach (WorkflowMenuItem item in thisWorkflow.MenuItems)
            {
              XElement newMenu = new XElement("MenuEntry", item.DisplayText);
              newMenu.SetAttributeValue("name", item.PageName);
              customWorkflowMenus.Add(newMenu);
            }
            newXELement.Add(customWorkflowMenus);
          }
          customworkflowNode.Add(newXELement);
        }
        result.Add(customworkflowNode);
      }

      return result;
    }

    /// <summary>
    /// Read only from the AssignedJobs element and, unlike every other flag, left false on the
    /// legacy path.
    /// </summary>
    public bool AssignedJobsEnabled { get; set; }

    /// <summary>
    /// Each Enabled flag pairs with its menu list, but the two are filled independently, so a
    /// disabled section can still hold menu entries.
    /// </summary>
    public bool PickingEnabled { get; set; }
    public List<WorkflowMenuItem> PickingWorkflowMenus { get; set; }

    public bool ReceivingEnabled { get; set; }
    public List<WorkflowMenuItem> ReceivingWorkflowMenus { get; set; }

    public bool PutAwayEnabled { get; set; }
    public List<WorkflowMenuItem> PutAwayWorkflowMenus { get; set; }

    public bool MoveEnabled { get; set; }
    public List<WorkflowMenuItem> MoveWorkflowMenus { get; set; }

    public bool LookupEnabled { get; set; }
    public List<WorkflowMenuItem> LookupWorkflowMenus { get; set; }

    public bool CountEnabled { get; set; }
    public List<WorkflowMenuItem> CountWorkflowMenus { get; set; }

    public bool ManufactureEnabled { get; set; }
    public List<WorkflowMenuItem> ManufactureWorkflowMenus { get; set; }

    public bool LicensePlateEnabled { get; set; }
    public List<WorkflowMenuItem> LicensePlateWorkflowMenus { get; set; }

    /// <summary>
    /// Filled with defaults only when the LicensePlate element exists, and otherwise empty.
    /// PutAwayOperations follows the same rule for the PutAway element.
    /// </summary>
    public List<WorkflowOperation> LicensePlateOperations { get; set; }
    public List<WorkflowOperation> PutAwayOperations { get; set; }

    public bool ResumeEnabled { get; set; }
    public List<WorkflowMenuItem> ResumeWorkflowMenus { get; set; }

    /// <summary>
    /// Kept in document order, with no check for duplicate names or page names.
    /// </summary>
    public List<CustomWorkflow> CustomWorkflows { get; set; }
  }
}
