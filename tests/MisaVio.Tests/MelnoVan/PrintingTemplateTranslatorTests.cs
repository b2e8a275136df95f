/*
 * Checks that PrintingTemplateTranslator turns a label template with brace tags into printer text.
 * Each test builds the translator from a template and a list of custom field definitions, gives it
 * print data through one or more Set...PrintData calls, then calls ReplaceTemplateTags. That call
 * returns success and hands back the finished text through its out parameter. The cases cover
 * plain value tags, item blocks repeated between logic_start and logic_end, custom field and
 * prompt tags, page control data, empty values and a malformed tag.
 */
using System.Collections.Generic;
using BrisaRex.ConfigurationObjects;
using BrisaRex.DataObjects;
using MelnoVan;
using MelnoVan.DataObjects;
using Xunit;

namespace MisaVio.Tests.MelnoVan
{
    public class PrintingTemplateTranslatorTests
    {
        /// <summary>
        /// Every item built here has a unit of measure named Each, so expected item lines end in
        /// that word unless a test clears UnitOfMeasure.
        /// </summary>
        private static InventoryItemPrintData Item(string name, double quantity)
        {
            return new InventoryItemPrintData { Name = name, Quantity = quantity, UnitOfMeasure = new UnitOfMeasure { UnitName = "Each" } };
        }

        [Fact]
        public void TurnsPrintDataIntoPrinterText()
        {
            // The item block starts at start_xpos 40 and adds xheight 20 for each printed line, so
            // the xpos operation gives 40 for Bolt and 60 for Nut, as the expected text shows.
            var translator = new PrintingTemplateTranslator(
                "^XA^FO20,10^FD{data_replace:transaction.number}^FS" +
                "{logic_start:printall=order_items;start_xpos=40;xheight=20;max_lines=5}" +
                "^FO20,{logic_operation:xpos}^FD{data_replace:item.name} {data_replace:item.current_quantity} {data_replace:item.unit_of_measure}^FS" +
                "{logic_end}^XZ",
                new List<CustomField>());
            translator.SetTransactionPrintData(new[] { new TransactionPrintData { TransactionNumber = "SO-1001" } });
            translator.SetInventoryItemPrintData(new[] { Item("Bolt", 4), Item("Nut", 12) });

            Assert.True(translator.ReplaceTemplateTags(out string printerText));
            Assert.Equal("^XA^FO20,10^FDSO-1001^FS^FO20,40^FDBolt 4 Each^FS^FO20,60^FDNut 12 Each^FS^XZ", printerText);
        }

        [Fact]
        public void ItemBlockSkipsZeroQuantitiesAndStopsAtMaxLines()
        {
            var translator = new PrintingTemplateTranslator(
                "{logic_start:printall=order_items;max_lines=2}[{data_replace:item.name}]{logic_end}", new List<CustomField>());
            // B has quantity 0, so it is left out and does not use up a line; A and C fill the two
            // lines max_lines allows, and D is cut off.
            translator.SetInventoryItemPrintData(new[] { Item("A", 1), Item("B", 0), Item("C", 2), Item("D", 3) });

            Assert.True(translator.ReplaceTemplateTags(out string printerText));
            Assert.Equal("[A][C]", printerText);
        }

        [Fact]
        public void ItemBlockPrintsOneLinePerLotWhenAsked()
        {
            var translator = new PrintingTemplateTranslator(
                "{logic_start:printall=order_items;max_lines=9;print_inventory_numbers=true}[{data_replace:item.name}/{data_replace:inventory_number.lot_or_serial}]{logic_end}",
                new List<CustomField>());
            translator.SetInventoryItemPrintData(new[] { Item("A", 1), Item("B", 1) });
            // A gets two lots and B none, so with print_inventory_numbers on, A prints once per
            // lot and B still prints once with an empty lot value.
            translator.SetInventoryNumberPrintData(new[] { new InventoryNumberPrintData { ItemName = "A", Number = "L1" }, new InventoryNumberPrintData { ItemName = "A", Number = "L2" } });

            Assert.True(translator.ReplaceTemplateTags(out string printerText));
            Assert.Equal("[A/L1][A/L2][B/]", printerText);
        }

        [Fact]
        public void CustomFieldAndUserPromptTagsTakeTheRecordsValues()
        {
            var field = new CustomField { ID = 30, RecordType = "Item", FieldID = "custitem_color" };
            // The custom_field tag names the definition by its ID, 30, and the value is found on
            // the item by that definition's FieldID, custitem_color; user_data_prompt reads the
            // item's prompt dictionary by its key.
            var translator = new PrintingTemplateTranslator("{custom_field:30}|{user_data_prompt:Pallet}", new[] { field });
            var item = Item("A", 1);
            item.CustomFields = new[] { new CustomFieldData { FieldID = "custitem_color", FieldValue = "Red" } };
            item.UserPromptData = new Dictionary<string, string> { { "Pallet", "P-7" } };
            translator.SetInventoryItemPrintData(new[] { item });

            Assert.True(translator.ReplaceTemplateTags(out string printerText));
            Assert.Equal("Red|P-7", printerText);
        }

        [Fact]
        public void CustomPageDataReplacesTagsByControlName()
        {
            var translator = new PrintingTemplateTranslator("^FD{data_replace:Qty}^FS", new List<CustomField>());
            // No item or transaction data is set, so the data_replace tag is matched against the
            // page control's name, Qty.
            translator.SetCustomPagePrintData(new[] { new CustomPagePrintData { ControlName = "Qty", ControlData = "15" } });

            Assert.True(translator.ReplaceTemplateTags(out string printerText));
            Assert.Equal("^FD15^FS", printerText);
        }

        [Fact]
        public void TagRightAfterAnEmptyValueIsStillReplaced()
        {
            // The item has no UPC, so the first tag prints as nothing.
            var translator = new PrintingTemplateTranslator("^FD{data_replace:item.upc}{data_replace:item.name}^FS", new List<CustomField>());
            // The expected text shows that the empty UPC adds nothing and that the name tag right
            // after it is still found and filled.
            translator.SetInventoryItemPrintData(new[] { Item("Bolt", 4) });

            Assert.True(translator.ReplaceTemplateTags(out string printerText));
            Assert.Equal("^FDBolt^FS", printerText);
        }

        [Fact]
        public void ItemBlockLineWithoutUnitOfMeasurePrintsItsOwnItem()
        {
            var translator = new PrintingTemplateTranslator(
                "{logic_start:printall=order_items;max_lines=5}[{data_replace:item.unit_of_measure}{data_replace:item.name}]{logic_end}", new List<CustomField>());
            var bolt = Item("Bolt", 4);
            var nut = Item("Nut", 12);
            // Both items lose their unit of measure, so the expected text shows each line of the
            // block taking its own item's name, with nothing printed in front of it.
            bolt.UnitOfMeasure = null;
            nut.UnitOfMeasure = null;
            translator.SetInventoryItemPrintData(new[] { bolt, nut });

            Assert.True(translator.ReplaceTemplateTags(out string printerText));
            Assert.Equal("[Bolt][Nut]", printerText);
        }

        [Fact]
        public void TagWithoutColonFailsWithAnError()
        {
            var translator = new PrintingTemplateTranslator("^FD{oops}^FS", new List<CustomField>());

            // A failed translation returns false, leaves the out text empty and puts the reason in
            // TranslateError.
            Assert.False(translator.ReplaceTemplateTags(out string printerText));
            Assert.Equal("", printerText);
            Assert.StartsWith("Error parsing label template", translator.TranslateError);
        }
    }
}
