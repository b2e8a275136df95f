/*
 * Fills a label print template by scanning for brace-delimited tags and swapping each one for text
 * taken from data lists that the Set...PrintData methods supply before ReplaceTemplateTags is
 * called. The main scan dispatches on the text before a tag's first colon. Single values come from
 * GetDataTagReplaceValue, GetCustomFieldData and GetUserPromptData, which read the first element
 * of a list, except that submit-result IDs and numbers are joined across all results. A
 * logic_start block is expanded once per qualifying item through ReplaceItemTemplateTags. Each
 * lookup also appends a "name: value" line to the shared LabelTagReplaceData log. Any exception
 * during the scan yields an empty template, a false result and a TranslateError message.
 */
namespace MelnoVan
{
    using BrisaRex.ConfigurationObjects;
    using BrisaRex.DataObjects;
    using MelnoVan.DataObjects;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Takes the content of a print template, and replaces all template tags with supplied data.
    /// </summary>
    public class PrintingTemplateTranslator
    {
        /// <summary>
        /// Never modified, so every call to ReplaceTemplateTags starts again from the untouched
        /// template text.
        /// </summary>
        private readonly string rawPrintingTemplate;
        /// <summary>
        /// Log of resolved values in the form "entity.value: data" or "RecordType: data". The
        /// lookup methods append to it, and nothing clears it, so repeated translations keep adding
        /// entries.
        /// </summary>
        private readonly List<string> labelTagReplaceData;

        /// <summary>
        /// These lists start empty and are replaced by the setters. Single-value tags read only
        /// their first element, while item blocks walk the whole item and inventory number lists.
        /// </summary>
        private List<TransactionPrintData> transactionPrintData;
        private List<LicensePlatePrintData> licensePlatePrintData;
        private List<InventoryItemPrintData> inventoryItemPrintData;
        private List<InventoryNumberPrintData> inventoryNumberPrintData;
        private List<BinPrintData> binPrintData;
        private List<SubmitResultPrintData> submitResultPrintData;
        /// <summary>
        /// Stays null until SetCustomPagePrintData runs. Whether it is null decides how
        /// data_replace tags are resolved: null means the entity.value path, and any list, even an
        /// empty one, means lookup by control name.
        /// </summary>
        private List<CustomPagePrintData> customPagePrintData;
        /// <summary>
        /// Searched by ID for each custom_field tag. The field found decides which data list
        /// GetCustomFieldData reads.
        /// </summary>
        private readonly IEnumerable<CustomField> customFields;

        /// <summary>
        /// Creates a new PrintingTemplateTranslator instance
        /// </summary>
        /// <param name="template">A print template with {} bracketed replace tags to parse and their replacements</param>
        /// <param name="customFields">All possible custom fields for the current device configuration</param>
        public PrintingTemplateTranslator(string template, IEnumerable<CustomField> customFields)
        {
            this.rawPrintingTemplate = template;
            this.labelTagReplaceData = new List<string>();

            this.transactionPrintData = new List<TransactionPrintData>();
            this.licensePlatePrintData = new List<LicensePlatePrintData>();
            this.inventoryItemPrintData = new List<InventoryItemPrintData>();
            this.inventoryNumberPrintData = new List<InventoryNumberPrintData>();
            this.binPrintData = new List<BinPrintData>();
            this.submitResultPrintData = new List<SubmitResultPrintData>();
            // customPagePrintData is not created here, so data_replace tags use the entity.value
            // path unless SetCustomPagePrintData is called.
            this.customFields = customFields;
        }

        /// <summary>
        /// Data values for the label/print template tags
        /// </summary>
        public IEnumerable<string> LabelTagReplaceData
        {
            // Exposes the live list rather than a snapshot, so it reflects every entry appended by
            // all translations run so far.
            get { return this.labelTagReplaceData; }
        }

        /// <summary>
        /// Error message that indicates why this was unsuccessful
        /// </summary>
        public string TranslateError { get; private set; }

        /// <summary>
        /// Sets all possible transaction data for the template based on order and submit requests
        /// </summary>
        /// <param name="printData">All possible transaction data</param>
        public void SetTransactionPrintData(IEnumerable<TransactionPrintData> printData)
        {
            // The setters copy the sequence into a new list, so later changes to the caller's
            // collection do not affect the translation, and a null argument throws from the List
            // constructor.
            this.transactionPrintData = new List<TransactionPrintData>(printData);
        }

        /// <summary>
        /// Sets all possible license plate data for the template based on order and submit requests
        /// </summary>
        /// <param name="printData">All possible license plate data</param>
        public void SetLicensePlatePrintData(IEnumerable<LicensePlatePrintData> printData)
        {
            this.licensePlatePrintData = new List<LicensePlatePrintData>(printData);
        }

        /// <summary>
        /// Sets all possible inventory item data for the template based on order and submit requests
        /// </summary>
        /// <param name="printData">All possible inventory item data</param>
        public void SetInventoryItemPrintData(IEnumerable<InventoryItemPrintData> printData)
        {
            this.inventoryItemPrintData = new List<InventoryItemPrintData>(printData);
        }

        /// <summary>
        /// Sets all possible inventory number data for the template based on order and submit requests
        /// </summary>
        /// <param name="printData">All possible inventory number data</param>
        public void SetInventoryNumberPrintData(IEnumerable<InventoryNumberPrintData> printData)
        {
            this.inventoryNumberPrintData = new List<InventoryNumberPrintData>(printData);
        }

        /// <summary>
        /// Sets all possible bin data for the template based on order and submit requests
        /// </summary>
        /// <param name="printData">All possible bin data</param>
        public void SetBinPrintData(IEnumerable<BinPrintData> printData)
        {
            this.binPrintData = new List<BinPrintData>(printData);
        }

        /// <summary>
        /// Sets all possible submit data for the template based on order and submit requests
        /// </summary>
        /// <param name="printData">All possible submit data</param>
        public void SetSubmitPrintData(IEnumerable<SubmitResultPrintData> printData)
        {
            this.submitResultPrintData = new List<SubmitResultPrintData>(printData);
        }

        /// <summary>
        /// Sets all possible custom page data for the template based on any custom page request
        /// </summary>
        /// <param name="printData">All possible custom page data</param>
        public void SetCustomPagePrintData(IEnumerable<CustomPagePrintData> printData)
        {
            // Calling this, even with an empty sequence, switches every data_replace tag to lookup
            // by control name for all later translations.
            this.customPagePrintData = new List<CustomPagePrintData>(printData);
        }

        /// <summary>
        /// Replaces all {tags} in the print template with data from its possible data entities.
        /// </summary>
        /// <param name="translatedTempalate">A print template with {} bracketed replace tags parsed for their replacements</param>
        /// <returns>If the template's tags were replaced successfully</returns>
        public bool ReplaceTemplateTags(out string translatedTempalate)
        {
            // Becomes true only after the whole scan finishes without an exception.
            bool success = false;

            try
            {
                // All replacements are made on this local copy, and it is returned only on
                // success.
                string printingTemplate = rawPrintingTemplate;
                int openBracketIndex = 0;

                // The scan restarts at each "{" in the current, already modified template.
                // Replaced text begins at the current position, so the next search starts just
                // after any value that was just inserted (an item block's lines are scanned again).
                openBracketIndex = printingTemplate.IndexOf("{", openBracketIndex);
                // The loop ends once no "{" remains at or after the search position. Each pass
                // either replaces text or moves the position forward by at least one character.
                while (openBracketIndex >= 0)
                {
                    // loop through each tag to replace with a value

                    int closeBracketIndex = printingTemplate.IndexOf("}", openBracketIndex);

                    // get tag
                    string tag = printingTemplate.Substring(openBracketIndex + 1, closeBracketIndex - openBracketIndex - 1);
                    // Default for tags that are not replaced: resume one character past the "{",
                    // so an unknown tag stays in the output as literal text.
                    int nextSearchIndex = openBracketIndex + 1;

                    // A tag's kind is the exact text before its first colon. A tag with no colon
                    // gives an index of -1 here, and a "{" with no later "}" gives a negative
                    // length when the tag is extracted. Either case throws, which the catch turns
                    // into a false result.
                    switch (tag.Substring(0, tag.IndexOf(":")))
                    {
                        // Prefix matching is exact, so a space before the colon makes the tag fall
                        // to the default case and stay unreplaced.
                        case "data_replace":

                            // something like: { data_replace :label.date }
                            if (this.customPagePrintData != null)
                            {
                                // In control-name mode the whole text after the colon, including
                                // any spaces, must equal a ControlName; it is not split at the
                                // dot.
                                string tagEntity = tag.Substring(tag.IndexOf(":") + 1);
                                // If several controls share the name, the first one in the list
                                // supplies the value.
                                CustomPagePrintData entity = this.customPagePrintData.FirstOrDefault(x => x.ControlName.Equals(tagEntity));
                                string tagDataReplaceValue;
                                if (entity != null)
                                {
                                    tagDataReplaceValue = entity.ControlData;
                                }
                                else
                                {
                                    // An unmatched control name erases the tag instead of leaving
                                    // it visible.
                                    tagDataReplaceValue = "";
                                }
                                // String.Replace swaps every occurrence of this exact tag text, so
                                // identical tags later in the template get the same value in a
                                // single step.
                                printingTemplate = printingTemplate.Replace("{" + tag + "}", tagDataReplaceValue);
                                // Example: a tag at index 10 replaced by "ABC" makes the next
                                // search start at index 13. A null value counts as length zero,
                                // matching Replace's removal of the tag.
                                nextSearchIndex = openBracketIndex + (tagDataReplaceValue ?? "").Length;
                            }
                            else
                            {
                                // The entity is the text between the colon and the first dot, and
                                // the value is everything after that dot. For example
                                // "data_replace:transaction.number" gives "transaction" and
                                // "number". A tag with no dot makes the length negative and
                                // throws.
                                string tagEntity = tag.Substring(tag.IndexOf(":") + 1, tag.IndexOf(".") - tag.IndexOf(":") - 1);
                                string tagEntityValue = tag.Substring(tag.IndexOf(".") + 1);

                                // GetDataTagReplaceValue also logs the lookup and may return null,
                                // which Replace treats as an empty string.
                                string tagDataReplaceValue = this.GetDataTagReplaceValue(tagEntity, tagEntityValue);
                                printingTemplate = printingTemplate.Replace("{" + tag + "}", tagDataReplaceValue);
                                nextSearchIndex = openBracketIndex + (tagDataReplaceValue ?? "").Length;
                            }

                            break;

                        case "custom_field":

                            // something like: { custom_field: 30 }
                            string customFieldID = tag.Substring(tag.IndexOf(":") + 1);
                            // The ID text is converted inside the predicate, and Convert.ToInt32
                            // accepts surrounding whitespace, so "custom_field: 30" matches ID 30.
                            // Non-numeric text throws a FormatException, but only when at least
                            // one field is checked.
                            CustomField customField = this.customFields.FirstOrDefault(x => x.ID == Convert.ToInt32(customFieldID));

                            // When no configured field has the ID, null is passed on and
                            // GetCustomFieldData throws reading its RecordType, so the translation
                            // reports failure.
                            string customFieldReplaceValue = this.GetCustomFieldData(customField);
                            printingTemplate = printingTemplate.Replace("{" + tag + "}", customFieldReplaceValue);
                            nextSearchIndex = openBracketIndex + (customFieldReplaceValue ?? "").Length;

                            break;

                        case "user_data_prompt":

                            // something like: { user_data_prompt: Prompt }
                            string prompt = tag.Substring(tag.IndexOf(":") + 1);

                            // The prompt key is the raw text after the colon, leading spaces
                            // included, and it must match a UserPromptData key exactly.
                            string promptReplaceValue = this.GetUserPromptData(prompt);
                            printingTemplate = printingTemplate.Replace("{" + tag + "}", promptReplaceValue);
                            nextSearchIndex = openBracketIndex + (promptReplaceValue ?? "").Length;

                            break;

                        case "logic_start":

                            //// logic_start: { logic_start } 
                            ////              { data_replace: item.name } 
                            ////              { data_replace: item.upc } 
                            ////              { logic_serial } 
                            ////              { logic_end } 
                            ////              { data_replace: item.remaining_quantity } 
                            ////              { data_replace: item.unit_of_measure } 
                            //// logic_end: { logic_start; printall=order_items; start_xpos=30; xheight=20; max_lines=3; print_zero_quantities=false; print_inventory_numbers=false; }

                            string[] logicParameters = tag.Substring(tag.IndexOf(":") + 1).Split(';');

                            // Defaults used when a key is absent or its value does not parse.
                            // TryParse writes 0 or false on failure, so a bad number behaves like
                            // a missing one.
                            string printall = string.Empty;
                            int startXPos = 0;
                            int xHeight = 0;
                            int maxLines = 0;
                            bool printZeroQuantities = false;
                            bool printInventoryNumbers = false;

                            // The text right after the colon is split on ";", and each piece is
                            // split on "=". Keys are compared without trimming, so " max_lines=3"
                            // is ignored. A recognised key with no "=" throws when index 1 is
                            // read.
                            foreach (string parameter in logicParameters)
                            {
                                switch (parameter.Split('=')[0])
                                {
                                    case "printall":
                                        printall = parameter.Split('=')[1];
                                        break;
                                    case "start_xpos":
                                        int.TryParse(parameter.Split('=')[1], out startXPos);
                                        break;
                                    case "xheight":
                                        int.TryParse(parameter.Split('=')[1], out xHeight);
                                        break;
                                    case "max_lines":
                                        int.TryParse(parameter.Split('=')[1], out maxLines);
                                        break;
                                    case "print_zero_quantities":
                                        bool.TryParse(parameter.Split('=')[1], out printZeroQuantities);
                                        break;
                                    case "print_inventory_numbers":
                                        bool.TryParse(parameter.Split('=')[1], out printInventoryNumbers);
                                        break;
                                }
                            }

                            // The block ends at the first literal "{logic_end}" after the start
                            // tag. If none exists, the index is -1, the substring length below is
                            // negative, and the translation fails.
                            int logicEndIndex = printingTemplate.IndexOf("{logic_end}", closeBracketIndex);
                            // The raw item line template between the markers. It is copied once
                            // per printed line.
                            string printItemTemplate = printingTemplate.Substring(closeBracketIndex + 1, logicEndIndex - closeBracketIndex - 1);

                            string itemPrintContent = string.Empty;

                            // Only printall=order_items expands the block. With any other value
                            // the markers and block stay in place, and the scan continues one
                            // character into the start tag, so tags inside the block are processed
                            // by this loop like ordinary ones.
                            if (printall == "order_items")
                            {
                                // Counts printed lines starting from 1 and stops once the count
                                // passes maxLines. With max_lines=3, three lines are printed
                                // before the count reaches 4. With max_lines absent or 0, exactly
                                // one line is printed before the break.
                                int itemsPrinted = 1;
                                foreach (InventoryItemPrintData itemPrintData in this.inventoryItemPrintData)
                                {
                                    // Items with zero quantity produce no line and do not use up a
                                    // line slot unless print_zero_quantities=true.
                                    if (itemPrintData.Quantity == 0 && !printZeroQuantities)
                                    {
                                        continue;
                                    }

                                    if (printInventoryNumbers)
                                    {
                                        // Inventory numbers are tied to an item by matching
                                        // ItemName against the item's Name.
                                        IEnumerable<InventoryNumberPrintData> inventoryNumberPrintDataFiltered = this.inventoryNumberPrintData.Where(x => itemPrintData.Name == x.ItemName);
                                        if (inventoryNumberPrintDataFiltered.Any())
                                        {
                                            foreach (InventoryNumberPrintData numberPrintData in inventoryNumberPrintDataFiltered)
                                            {
                                                // Each matching inventory number gets its own line
                                                // with that number's data. Each line moves the x
                                                // position on by xheight, so start_xpos=30 and
                                                // xheight=20 give lines at 30, 50, 70.
                                                itemPrintContent += this.ReplaceItemTemplateTags(printItemTemplate, itemPrintData, startXPos, numberPrintData);
                                                startXPos += xHeight;

                                                itemsPrinted++;
                                                if (itemsPrinted > maxLines)
                                                {
                                                    break;
                                                }
                                            }

                                            // Carries the line-limit stop out of the inner loop so
                                            // no further items are processed.
                                            if (itemsPrinted > maxLines)
                                            {
                                                break;
                                            }

                                            // Skips the plain item line, because this item's lines
                                            // were already written once per inventory number.
                                            continue;
                                        }
                                    }

                                    // Reached when print_inventory_numbers is false or the item
                                    // has no matching inventory numbers. inventory_number tags
                                    // then resolve to empty text.
                                    itemPrintContent += this.ReplaceItemTemplateTags(printItemTemplate, itemPrintData, startXPos, null);
                                    startXPos += xHeight;

                                    itemsPrinted++;
                                    if (itemsPrinted > maxLines)
                                    {
                                        break;
                                    }
                                }

                                // The key rebuilds the exact block text, so the start tag, the
                                // block and the end marker are all replaced by the generated
                                // lines. An identical block elsewhere is replaced with the same
                                // content. When no item qualifies, the block is removed. The
                                // generated lines are scanned again, so the label's own tags
                                // inside the block (custom fields, prompts) are filled too.
                                printingTemplate = printingTemplate.Replace("{" + tag + "}" + printItemTemplate + "{logic_end}", itemPrintContent);
                                // If no item qualified, the text that followed the removed block
                                // now begins at this same position, so scanning from here misses
                                // nothing.
                                nextSearchIndex = openBracketIndex;
                            }

                            break;

                        // Unrecognised prefixes leave the tag untouched, and the scan resumes one
                        // character later.
                        default:
                            break;
                    }

                    // Searching from just after the inserted value in the updated string keeps the
                    // position stable. A replacement only changes text from the current tag onward.
                    openBracketIndex = printingTemplate.IndexOf("{", nextSearchIndex);
                }

                // Reached only when the loop has processed the template without an exception.
                success = true;

                translatedTempalate = printingTemplate;
            }
            catch (Exception e)
            {
                // On failure the output is empty, but entries already added to LabelTagReplaceData
                // stay.
                translatedTempalate = "";
                // TranslateError is set only here, so a message from an earlier failed call
                // remains after a later successful one.
                this.TranslateError = "Error parsing label template, cannot print a label. " + e.Message + ".";
            }

            return success;
        }

        /// <summary>
        /// Fills one copy of an item block for a single item and an optional inventory number, and
        /// returns the filled text for ReplaceTemplateTags to join. It handles only data_replace
        /// and logic_operation:xpos tags. Any other tag, such as custom_field, stays in the text
        /// and is resolved when the main scan passes over the generated lines.
        /// </summary>
        private string ReplaceItemTemplateTags(string content, InventoryItemPrintData inventoryItemPrintData, int startXPos, InventoryNumberPrintData inventoryNumberPrintData)
        {
            string printItemTemplate = content;
            int openBracketIndex = 0;

            // find all bracketed { tags } and replace the associated record data
            openBracketIndex = printItemTemplate.IndexOf("{", openBracketIndex);
            while (openBracketIndex >= 0)
            {
                int closeBracketIndex = printItemTemplate.IndexOf("}", openBracketIndex);
                string tag = printItemTemplate.Substring(openBracketIndex + 1, closeBracketIndex - openBracketIndex - 1);

                string tagEntity;
                string tagEntityValue;
                string dataValue = string.Empty;
                // Same default as the main scan: tags left alone are skipped by moving one
                // character past their "{".
                int nextSearchIndex = openBracketIndex + 1;

                // As in the main scan, a tag without a colon throws here. The exception reaches
                // the catch in ReplaceTemplateTags.
                switch (tag.Substring(0, tag.IndexOf(":")))
                {
                    case "data_replace":

                        // something like: "{ data_replace:item.quantity }"
                        tagEntity = tag.Substring(tag.IndexOf(":") + 1, tag.IndexOf(".") - tag.IndexOf(":") - 1);
                        tagEntityValue = tag.Substring(tag.IndexOf(".") + 1);

                        // Only item and inventory_number entities are known here. Any other
                        // entity, such as transaction, resolves to empty text and the tag is
                        // removed from the line.
                        switch (tagEntity)
                        {
                            case "item":

                                switch (tagEntityValue)
                                {
                                    case "name":
                                        dataValue = inventoryItemPrintData.Name;
                                        break;

                                    case "description":
                                        dataValue = inventoryItemPrintData.Description;
                                        break;

                                    case "upc":
                                        dataValue = inventoryItemPrintData.UPC;
                                        break;
                                        
                                    case "unit_of_measure":
                                        // A missing unit of measure yields null, which removes the
                                        // tag.
                                        dataValue = inventoryItemPrintData.UnitOfMeasure?.UnitName;
                                        break;

                                    case "current_quantity":
                                        // Quantities are formatted with ToString, so their text
                                        // follows the current culture's number formatting.
                                        dataValue = inventoryItemPrintData.Quantity.ToString();
                                        break;

                                    case "remaining_quantity":
                                        dataValue = inventoryItemPrintData.RemainingQuantity.ToString();
                                        break;

                                    case "ordered_quantity":
                                        dataValue = inventoryItemPrintData.OrderedQuantity.ToString();
                                        break;

                                    default:
                                        break;
                                }

                                break;

                            case "inventory_number":

                                // Without an inventory number record, such as an item printed
                                // without lot lines, every inventory_number tag becomes empty
                                // text.
                                if (inventoryNumberPrintData != null)
                                {
                                    switch (tagEntityValue)
                                    {
                                        case "lot_or_serial":
                                            dataValue = inventoryNumberPrintData.Number;
                                            break;

                                        case "expiration_date":
                                            dataValue = inventoryNumberPrintData.ExpirationDate;
                                            break;

                                        case "receipt_date":
                                            dataValue = inventoryNumberPrintData.ReceiptDate;
                                            break;

                                        case "current_quantity":
                                            dataValue = inventoryNumberPrintData.Quantity.ToString();
                                            break;

                                        default:
                                            break;
                                    }
                                }

                                break;
                            default:
                                break;
                        }

                        // Logged once per tag per generated line, even when the name was unknown
                        // and the value is empty.
                        this.labelTagReplaceData.Add(tagEntity + "." + tagEntityValue + ": " + dataValue);

                        // Replaces every identical tag in this line copy, which is consistent
                        // because the whole copy describes the same record.
                        printItemTemplate = printItemTemplate.Replace("{" + tag + "}", dataValue);
                        // Continues right after the inserted value, so the value itself is never
                        // scanned as a tag.
                        nextSearchIndex = openBracketIndex + (dataValue ?? "").Length;
                        
                        break;
                    case "logic_operation":

                        // something like: "{ logic_operation:xpos }"
                        tagEntity = tag.Substring(tag.IndexOf(":") + 1);

                        // Only xpos is supported. Other logic_operation tags stay in the text and
                        // are skipped here.
                        if (tagEntity == "xpos")
                        {
                            // The line's x position, for example 50 for the second line when
                            // start_xpos=30 and xheight=20.
                            printItemTemplate = printItemTemplate.Replace("{" + tag + "}", startXPos.ToString());
                            nextSearchIndex = openBracketIndex + startXPos.ToString().Length;
                        }
                        break;
                    default:
                        break;
                }

                // Searches the updated line from the position chosen above.
                openBracketIndex = printItemTemplate.IndexOf("{", nextSearchIndex);
            }

            return printItemTemplate;
        }

        /// <summary>
        /// Resolves one entity.value pair to text. It reads the first element of the relevant list,
        /// except that submit-result IDs and numbers are joined across all results. Unknown
        /// entities or values give "", and missing data can give null. Every call is logged before
        /// returning.
        /// </summary>
        private string GetDataTagReplaceValue(string tagEntity, string tagEntityValue)
        {
            // Starts empty, so unknown entity or value names produce empty text rather than
            // leaving the tag.
            string dataValue = "";

            // something like: "{ data_replace:label.date }"
            switch (tagEntity)
            {
                case "label":

                    switch (tagEntityValue)
                    {
                        case "date":
                            // Uses the local clock at translation time, formatted with the current
                            // culture's short date pattern. time likewise uses the short time
                            // pattern.
                            dataValue = DateTime.Now.ToShortDateString();
                            break;

                        case "time":
                            dataValue = DateTime.Now.ToShortTimeString();
                            break;
                    }

                    break;

                case "transaction":

                    switch (tagEntityValue)
                    {
                        case "number":
                            // Transaction values come from the first transaction only, and an
                            // empty list gives null, which removes the tag.
                            dataValue = this.transactionPrintData.FirstOrDefault()?.TransactionNumber;
                            break;

                        case "tote_number":
                            dataValue = this.transactionPrintData.FirstOrDefault()?.ToteNumber;
                            break;

                        case "company":
                            dataValue = this.transactionPrintData.FirstOrDefault()?.Company;
                            break;

                        case "resulting_internal_id":
                            // Multiple submit results returned for this request.
                            if (this.submitResultPrintData.Count > 1)
                            {
                                // Add all values to placeholder and put comma between each value.
                                for (int i = 0; i < this.submitResultPrintData.Count; i++)
                                {
                                    // Walks every submit result in list order.
                                    var currentResultData = this.submitResultPrintData[i];

                                    // Don't add a comma for the last value in the collection.
                                    if (i + 1 == this.submitResultPrintData.Count)
                                    {
                                        // The last value is added without a separator. For example
                                        // results "A", "B" and "C" produce "A, B, C".
                                        dataValue += currentResultData.RecordInternalID;
                                        break;
                                    }

                                    dataValue += currentResultData.RecordInternalID + ", ";
                                }

                                // Leaves the case here so the single-result assignment below does
                                // not overwrite the joined text.
                                break;
                            }

                            // With zero or one result, this takes the only value, or null when the
                            // list is empty.
                            dataValue = this.submitResultPrintData.FirstOrDefault()?.RecordInternalID;
                            break;

                        case "resulting_number":
                            // Multiple submit results returned for this request.
                            if (this.submitResultPrintData.Count > 1)
                            {
                                // Add all values to placeholder and put comma between each value.
                                for (int i = 0; i < this.submitResultPrintData.Count; i++)
                                {
                                    var currentResultData = this.submitResultPrintData[i];

                                    // Don't add a comma for the last value in the collection.
                                    if (i + 1 == this.submitResultPrintData.Count)
                                    {
                                        // Same joining as for internal IDs, but with reference
                                        // numbers. Two results "R1" and "R2" give "R1, R2".
                                        dataValue += currentResultData.ReferenceNumber;
                                        break;
                                    }

                                    dataValue += currentResultData.ReferenceNumber + ", ";
                                }

                                break;
                            }

                            // With zero or one result, this takes the only reference number, or
                            // null when the list is empty.
                            dataValue = this.submitResultPrintData.FirstOrDefault()?.ReferenceNumber;
                            break;

                        case "date":
                            // CreationDate is used as stored on the first transaction, without
                            // reformatting.
                            dataValue = this.transactionPrintData.FirstOrDefault()?.CreationDate;
                            break;
                        default:
                            break;
                    }

                    break;

                case "license_plate":

                    // An empty license plate list leaves every license_plate tag as empty text.
                    if (this.licensePlatePrintData.Count > 0)
                    {
                        switch (tagEntityValue)
                        {
                            case "number":
                                dataValue = this.licensePlatePrintData.FirstOrDefault()?.LicensePlateNumber;
                                break;

                            case "location":
                                dataValue = this.licensePlatePrintData.FirstOrDefault()?.Location;
                                break;

                            case "bin":
                                dataValue = this.licensePlatePrintData.FirstOrDefault()?.Bin;
                                break;
                            default:
                                break;
                        }
                    }

                    break;

                case "item":

                    if (this.inventoryItemPrintData.Count > 0)
                    {
                        switch (tagEntityValue)
                        {
                            case "name":
                                // Item-level tags outside a logic block always describe the first
                                // item in the list.
                                dataValue = this.inventoryItemPrintData.FirstOrDefault()?.Name;
                                break;

                            case "description":
                                dataValue = this.inventoryItemPrintData.FirstOrDefault()?.Description;
                                break;

                            case "unit_of_measure":
                                dataValue = this.inventoryItemPrintData.FirstOrDefault()?.UnitOfMeasure?.UnitName;
                                break;

                            case "inventory_status":

                                // Prefers the status on the first inventory number record, since a
                                // lot or serial can carry its own status.
                                if (this.inventoryNumberPrintData != null && this.inventoryNumberPrintData.Count > 0)
                                {
                                    dataValue = this.inventoryNumberPrintData.FirstOrDefault()?.InventoryStatus;

                                    // Falls back to the first item's status when the inventory
                                    // number record has a blank status.
                                    if (string.IsNullOrWhiteSpace(dataValue))
                                    {
                                        dataValue = this.inventoryItemPrintData.FirstOrDefault()?.InventoryStatus;
                                    }
                                }
                                else
                                {
                                    // With no inventory number records, the status comes straight
                                    // from the first item.
                                    dataValue = this.inventoryItemPrintData.FirstOrDefault()?.InventoryStatus;
                                }

                                break;

                            case "upc":
                                dataValue = this.inventoryItemPrintData.FirstOrDefault()?.UPC;
                                break;

                            case "current_quantity":
                                // Quantities use ToString in the current culture. The
                                // null-conditional yields null when the list is empty, although
                                // the count check above already excludes that case.
                                dataValue = this.inventoryItemPrintData.FirstOrDefault()?.Quantity.ToString();
                                break;

                            case "remaining_quantity":
                                dataValue = this.inventoryItemPrintData.FirstOrDefault()?.RemainingQuantity.ToString();
                                break;

                            case "ordered_quantity":
                                dataValue = this.inventoryItemPrintData.FirstOrDefault()?.OrderedQuantity.ToString();
                                break;
                            default:
                                break;
                        }
                    }

                    break;

                case "bin":

                    // An empty bin list leaves every bin tag as empty text.
                    if (this.binPrintData.Count > 0)
                    {
                        switch (tagEntityValue)
                        {
                            case "name":
                                dataValue = this.binPrintData.FirstOrDefault()?.Name;
                                break;

                            case "location":
                                dataValue = this.binPrintData.FirstOrDefault()?.Location;
                                break;
                            default:
                                break;
                        }
                    }

                    break;

                case "inventory_number":

                    // Reads the first inventory number record, unlike item blocks, which use the
                    // record matched to each line.
                    if (this.inventoryNumberPrintData.Count > 0)
                    {
                        switch (tagEntityValue)
                        {
                            case "lot_or_serial":
                                dataValue = this.inventoryNumberPrintData.FirstOrDefault()?.Number;
                                break;

                            case "expiration_date":
                                dataValue = this.inventoryNumberPrintData.FirstOrDefault()?.ExpirationDate;
                                break;

                            case "receipt_date":
                                dataValue = this.inventoryNumberPrintData.FirstOrDefault()?.ReceiptDate;
                                break;

                            case "current_quantity":
                                dataValue = this.inventoryNumberPrintData.FirstOrDefault()?.Quantity.ToString();
                                break;
                            default:
                                break;
                        }
                    }

                    break;
                default:
                    break;
            }

            // Logged with the entity and value names even when the result is empty or null.
            this.labelTagReplaceData.Add(tagEntity + "." + tagEntityValue + ": " + dataValue);

            return dataValue;
        }

        /// <summary>
        /// Finds the value of a configured custom field on the first record of the list chosen by
        /// the field's RecordType. Values are matched by FieldID. The result is logged and
        /// returned, with "" when no record, list or matching value exists.
        /// </summary>
        private string GetCustomFieldData(CustomField customField)
        {
            string customFieldData = "";
            CustomFieldData fieldData;

            // RecordType must exactly match one of the listed strings. Any other type yields "".
            switch (customField.RecordType)
            {
                case "Transaction":

                    // Transaction fields are read from the order data for "Order" and from the
                    // submit result for "Submit". Any other SubRecordType yields "".
                    if (customField.SubRecordType.Equals("Order"))
                    {
                        // Reads only the first transaction's custom fields, matching on FieldID.
                        if (this.transactionPrintData != null && this.transactionPrintData.Count > 0 && this.transactionPrintData.FirstOrDefault().CustomFields != null)
                        {
                            fieldData = this.transactionPrintData.FirstOrDefault().CustomFields.FirstOrDefault(x => x.FieldID.Equals(customField.FieldID));

                            if (fieldData != null)
                            {
                                customFieldData = fieldData.FieldValue;
                            }
                        }
                    }
                    else if (customField.SubRecordType.Equals("Submit"))
                    {
                        // Reads only the first submit result's custom fields, so with several
                        // results the first one supplies the value.
                        if (this.submitResultPrintData != null && this.submitResultPrintData.Count > 0 && this.submitResultPrintData.FirstOrDefault().CustomFields != null)
                        {
                            fieldData = this.submitResultPrintData.FirstOrDefault().CustomFields.FirstOrDefault(x => x.FieldID.Equals(customField.FieldID));

                            if (fieldData != null)
                            {
                                customFieldData = fieldData.FieldValue;
                            }
                        }
                    }

                    break;
                case "Item":

                    // Item custom fields come from the first item, even when the tag appears
                    // inside an expanded item line.
                    if (this.inventoryItemPrintData != null && this.inventoryItemPrintData.Count > 0 && this.inventoryItemPrintData.FirstOrDefault().CustomFields != null)
                    {
                        fieldData = this.inventoryItemPrintData.FirstOrDefault().CustomFields.FirstOrDefault(x => x.FieldID.Equals(customField.FieldID));

                        if (fieldData != null)
                        {
                            customFieldData = fieldData.FieldValue;
                        }
                    }

                    break;
                case "Inventory Number":

                    // Inventory number custom fields come from the first inventory number record.
                    if (this.inventoryNumberPrintData != null && this.inventoryNumberPrintData.Count > 0 && this.inventoryNumberPrintData.FirstOrDefault().CustomFields != null)
                    {
                        fieldData = this.inventoryNumberPrintData.FirstOrDefault().CustomFields.FirstOrDefault(x => x.FieldID.Equals(customField.FieldID));

                        if (fieldData != null)
                        {
                            customFieldData = fieldData.FieldValue;
                        }
                    }

                    break;

                case "Bin":

                    // Bin custom fields come from the first bin record.
                    if (this.binPrintData != null && this.binPrintData.Count > 0 && this.binPrintData.FirstOrDefault().CustomFields != null)
                    {
                        fieldData = this.binPrintData.FirstOrDefault().CustomFields.FirstOrDefault(x => x.FieldID.Equals(customField.FieldID));

                        if (fieldData != null)
                        {
                            customFieldData = fieldData.FieldValue;
                        }
                    }

                    break;
                default:
                    break;
            }

            // The log entry names the record type rather than the field, so two fields of the same
            // type produce lines that differ only by value.
            this.labelTagReplaceData.Add(customField.RecordType + ": " + customFieldData);

            return customFieldData;
        }

        /// <summary>
        /// Looks up a user prompt's answer on the first record of each list in a fixed order:
        /// transaction, license plate, item, then inventory number. It stops at the first non-blank
        /// answer. The result can be null or empty when no record holds a non-blank answer for the
        /// key.
        /// </summary>
        private string GetUserPromptData(string prompt)
        {
            string promptData = "";

            // The transaction is checked first, so its answer wins over any other source for the
            // same prompt.
            if (this.transactionPrintData != null && this.transactionPrintData.Count > 0)
            {
                TransactionPrintData printData = this.transactionPrintData.FirstOrDefault();
                if (printData.UserPromptData != null)
                {
                    printData.UserPromptData.TryGetValue(prompt, out promptData);
                }
            }

            // Each later source is consulted only while the answer so far is null, empty or
            // whitespace.
            if (string.IsNullOrWhiteSpace(promptData) && this.licensePlatePrintData != null && this.licensePlatePrintData.Count > 0)
            {
                LicensePlatePrintData printData = this.licensePlatePrintData.FirstOrDefault();
                if (printData.UserPromptData != null)
                {
                    printData.UserPromptData.TryGetValue(prompt, out promptData);
                }
            }

            if (string.IsNullOrWhiteSpace(promptData) && this.inventoryItemPrintData != null && this.inventoryItemPrintData.Count > 0)
            {
                InventoryItemPrintData printData = this.inventoryItemPrintData.FirstOrDefault();
                if (printData.UserPromptData != null)
                {
                    printData.UserPromptData.TryGetValue(prompt, out promptData);
                }
            }

            if (string.IsNullOrWhiteSpace(promptData) && this.inventoryNumberPrintData != null && this.inventoryNumberPrintData.Count > 0)
            {
                InventoryNumberPrintData printData = this.inventoryNumberPrintData.FirstOrDefault();
                if (printData.UserPromptData != null)
                {
                    printData.UserPromptData.TryGetValue(prompt, out promptData);
                }
            }

            // A null or blank result is inserted as empty text by the caller, which erases the
            // prompt tag.
            return promptData;
        }
    }
}
