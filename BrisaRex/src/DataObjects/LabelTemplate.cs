/*
 * Holds one label template (its text in Label, its printer language and the data objects it needs)
 * and the tag grammar used inside that text, where a tag is text between braces shaped like
 * {type:entity.value}, for example {data_replace:item.upc}. GetTemplateTags scans a template
 * string and groups its tags by data type so callers know which values to look up.
 * UpdateTemplateTags rewrites older tag forms in Label to the current names and keeps
 * DataObjectMetaData in step. It calls GetTemplateTags with no custom fields to see whether any
 * transaction data tags remain after a rewrite. Both Label and DataObjectMetaData are read and
 * changed in place by UpdateTemplateTags.
 */
using BrisaRex.ConfigurationObjects;
using System.Collections.Generic;
using System.Linq;

namespace BrisaRex.DataObjects
{
    public class LabelTemplate
    {
        #region Constructor
        /// <summary>
        /// Every string starts empty and the metadata list starts empty, so a new instance can be
        /// passed to RequiresObjectData or UpdateTemplateTags without null checks; an empty Label
        /// gives no tags and UpdateTemplateTags returns false.
        /// </summary>
        public LabelTemplate()
        {
            TemplateName = "";
            PrinterLanguage = "";
            Label = "";
            DataObjectMetaData = new List<PrintTemplateObjectMetaData>();            
        }

        #endregion
        #region Constants
        #region Language Constants
        /// <summary>
        /// The only language that GetSupportedLanguages returns.
        /// </summary>
        public const string LanguageZPL = "ZPL";
        #endregion
        #region General Tag constants

        /// <summary>
        /// A tag runs from TagStart to the next TagEnd; the text before the first TagItemEnd is the
        /// tag type, and in data_replace tags the text between that colon and the first
        /// TagEntityValueStart is the entity and the rest is the value.
        /// </summary>
        public const string TagStart = "{";
        public const string TagEnd = "}";
        public const string TagItemEnd = ":";
        public const string TagEntityValueStart = ".";
        public const string TagCommandValueStart = "=";
        public const string TagValueSeperator = ";";

        /// <summary>
        /// Entity names seen as the middle part of data_replace tags; label holds the date and
        /// time, and transaction holds the values below such as company and resulting_number.
        /// </summary>
        public const string DataReplaceTag = "data_replace";
        public const string LabelEntity = "label";
        public const string TransactionEntity = "transaction";

        public const string ToteNumberValue = "tote_number";
        public const string CompanyValue = "company";
        public const string ResultingTransactionInternalIDValue = "resulting_internal_id";
        public const string ResultingTransactionNumberValue = "resulting_number";
        public const string DateValue = "date";
        public const string TimeValue = "time";

        public const string BinEntity = "bin";
        public const string LicensePlateEntity = "license_plate";
        public const string ItemEntity = "item";
        public const string UPCValue = "upc";
        public const string DescriptionValue = "description";
        public const string UnitOfMeasureNameValue = "unit_of_measure";
        public const string InventoryStatusValue = "inventory_status";

        public const string InventoryNumberEntity = "inventory_number";
        public const string LotOrSerialNumberValue = "lot_or_serial";
        public const string ExperationDateValue = "expiration_date";
        public const string ReceiptDateValue = "receipt_date";

        public const string NameValue = "name";
        public const string LocationValue = "location";
        public const string NumberValue = "number";
        public const string BinValue = "bin";

        public const string CurrentQuantityValue = "current_quantity";
        public const string OrderedQuantityValue = "ordered_quantity";
        public const string RemainingQuantityValue = "remaining_quantity";

        /// <summary>
        /// Tag types for custom fields, printing logic blocks and user prompts, each handled as its
        /// own case in GetTemplateTags.
        /// </summary>
        public const string CustomFieldTag = "custom_field";
        public const string LogicStartTag = "logic_start";
        public const string PrintAllLogic = "printall";
        public const string OrderItemsLogicValue = "order_items";
        public const string StartXPosEntity = "start_xpos";
        public const string XHeightEntity = "xheight";
        public const string MaxLinesEntity = "max_lines";
        public const string PrintZeroQuantitiesEntity = "print_zero_quantities";
        public const string PrintInventoryNumbersEntity = "print_inventory_numbers";
        public const string LogicEndTag = "logic_end";

        public const string LogicOperationTag = "logic_operation";
        public const string LogicXPosOperationEntity = "xpos";

        public const string UserDataPromptTag = "user_data_prompt";

        /// <summary>
        /// Names compared against PrintTemplateObjectMetaData.ObjectName to say which data a label
        /// needs; transaction, item and inventory_number match the entity names used in
        /// data_replace tags.
        /// </summary>
        public const string TransactionDataObject = "transaction";
        public const string LicensePlateDataObject = "license_plate";
        public const string ItemDataObject = "item";
        public const string InventoryNumberDataObject = "inventory_number";
        public const string BinDataObject = "bin";
        public const string ToteDataObject = "tote";

        #endregion
        #endregion
        #region Public Properties

        /// <summary>
        ///     Value that represents the template's name
        /// </summary>
        public string TemplateName { get; set; }

        /// <summary>
        ///     Value that represents the label language type for this template
        /// </summary>
        public string PrinterLanguage { get; set; }

        /// <summary>
        ///     List of entities for which data is needed to be able to use this template
        /// </summary>
        public List<PrintTemplateObjectMetaData> DataObjectMetaData { get; set; }

        /// <summary>
        ///     Value that represents the prepared label
        /// </summary>
        public string Label { get; set; }

        #endregion
        #region Functions

        /// <summary>
        ///     Function to check if the data for an object is required for this label
        /// </summary>
        /// <param name="objectType">metadata type name from constants</param>
        /// <returns></returns>
        public bool RequiresObjectData(string objectType)
        {
            // The match uses string Equals on ObjectName, so it is case-sensitive and needs an
            // exact name such as "transaction".
            if (DataObjectMetaData.FirstOrDefault(x => x.ObjectName.Equals(objectType)) != null) return true;
            return false;
        }

        /// <summary>
        ///     Function to return a dictionary, keyed on data type (from the label tags) with the values to look for within that
        ///     type.
        /// NOTE: Bin, tote, license_plate NOT included as those would be exhaustive lookups by themselves
        /// </summary>
        /// <param name="template"></param>
        /// <param name="customFields"></param>
        /// <returns></returns>
        public Dictionary<string, List<string>> GetTemplateTags(string template, IEnumerable<CustomField> customFields)
        {
            // tempList collects each distinct tag text once; tempItemDictionary maps a data type
            // to the distinct values wanted from it.
            var tempList = new List<string>();
            var tempItemDictionary = new Dictionary<string, List<string>>();
            var tempIndex = 0;

            //Start with getting the list of tags
            tempIndex = template.IndexOf(TagStart, tempIndex);
            // Each pass takes the text between a TagStart and the next TagEnd; for
            // "{data_replace:item.upc}" the tag is "data_replace:item.upc".
            while (tempIndex >= 0)
            {
                var tempEndIndex = template.IndexOf(TagEnd, tempIndex);
                var tempTag = template.Substring(tempIndex + 1, tempEndIndex - tempIndex - 1);
                if (!tempList.Contains(tempTag)) tempList.Add(tempTag);
                // The next search starts one character after the current TagStart.
                tempIndex = template.IndexOf(TagStart, tempIndex + 1);
            }

            //Now process the list and create entries in
            foreach (var tag in tempList)
            {
                // Tags without a TagItemEnd carry no type and are skipped, as are types that match
                // no case below.
                if (tag.Contains(TagItemEnd))
                    //This is a relevant tag
                {
                    // The type is the text before the first colon, so "data_replace:item.upc" has
                    // type "data_replace".
                    var tempType = tag.Substring(0, tag.IndexOf(TagItemEnd));

                    switch (tempType)
                    {
                        // For "data_replace:item.upc" the entity is "item" and the value is "upc";
                        // whatever entity name appears becomes a key, and each value is listed
                        // once under it. Tags without a dot add nothing.
                        case DataReplaceTag:
                            //We need "{data_replace:transaction.*" items
                            if (tag.Contains(TagEntityValueStart))
                            {
                                var tempEntityType =
                                    tag.Substring(tag.IndexOf(TagItemEnd) + 1,
                                        tag.IndexOf(TagEntityValueStart) - tag.IndexOf(TagItemEnd) - 1);
                                var tempEntityValue = tag.Substring(tag.IndexOf(TagEntityValueStart) + 1);
                                if (!tempItemDictionary.ContainsKey(tempEntityType))
                                    tempItemDictionary.Add(tempEntityType, new List<string>());
                                if (tempItemDictionary[tempEntityType].Contains(tempEntityValue)) continue;
                                tempItemDictionary[tempEntityType].Add(tempEntityValue);
                            }

                            continue;
                        case CustomFieldTag:
                            //If there's no custom field list (no print context), skip
                            if (customFields == null) continue;
                            // The text after the colon is compared with each field's ID as a
                            // string; for "custom_field:12" the field whose ID prints as "12" is
                            // used and its FieldID, not the ID, is stored under custom_field.
                            var tempCustomFieldValue =
                                tag.Substring(tag.IndexOf(TagItemEnd) + 1);
                            var tempField = customFields?.FirstOrDefault(x => x.ID.ToString() == tempCustomFieldValue);
                            if (tempField == null) continue;

                            if (!tempItemDictionary.ContainsKey(CustomFieldTag))
                                tempItemDictionary.Add(CustomFieldTag, new List<string>());
                            if (tempItemDictionary[CustomFieldTag].Contains(tempField.FieldID)) continue;

                            tempItemDictionary[CustomFieldTag].Add(tempField.FieldID);
                            continue;
                        // logic_start and logic_operation are stored as keys with empty lists,
                        // used only to show that such tags exist.
                        case LogicStartTag:
                            //We simply verify if it's in the list
                            if (tempItemDictionary.ContainsKey(LogicStartTag)) continue;
                            tempItemDictionary.Add(LogicStartTag, new List<string>());
                            continue;
                        case LogicOperationTag:
                            if (tempItemDictionary.ContainsKey(LogicOperationTag)) continue;
                            tempItemDictionary.Add(LogicOperationTag, new List<string>());
                            continue;
                        // Each distinct prompt tag adds the text after its colon; identical
                        // prompts appear once because tempList already dropped duplicate tags.
                        case UserDataPromptTag:
                            //We simply verify if it's in the list
                            if (!tempItemDictionary.ContainsKey(UserDataPromptTag))
                                tempItemDictionary.Add(UserDataPromptTag, new List<string>());
                            tempItemDictionary[UserDataPromptTag].Add(tag.Substring(tag.IndexOf(TagItemEnd) + 1));
                            continue;
                    }
                }
            }

            return tempItemDictionary;
        }

        /// <summary>
        ///     Function to update the tags in the label to ensure any that were unsupported in the web portal designer have their
        ///     proper format and that the metadata values are still properly defined from any additions in the web portal
        /// </summary>
        public bool UpdateTemplateTags()
        {
            // Edits go to tempLabel and Label is written once at the end, so the return value
            // shows only whether the label text changed; DataObjectMetaData can still be changed
            // when false is returned, as in the inventory_number branch with a value other than
            // name or quantity.
            var tempModified = false;
            var tempIndex = 0;
            var tempTags = new List<string>();
            var tempLabel = Label;

            tempIndex = Label.IndexOf(TagStart, tempIndex);
            while (tempIndex >= 0)
            {
                var tempEndIndex = Label.IndexOf(TagEnd, tempIndex);
                // Unlike GetTemplateTags this list keeps duplicate tags; a later duplicate finds
                // nothing to replace because string Replace already changed every copy of it.
                tempTags.Add(Label.Substring(tempIndex + 1, tempEndIndex - tempIndex - 1));
                tempIndex = Label.IndexOf(TagStart, tempIndex + 1);
            }

            //When the label designer was a client side printing tool, it didn't support transactions primitively. We have to manually update them
            foreach (var tag in tempTags)
                if (tag.Contains(TagItemEnd))
                {
                    var tempType = tag.Substring(0, tag.IndexOf(TagItemEnd));
                    switch (tempType)
                    {
                        case DataReplaceTag:
                            if (!tag.Contains(TagEntityValueStart)) continue;
                            var tempEntityType =
                                tag.Substring(tag.IndexOf(TagItemEnd) + 1,
                                    tag.IndexOf(TagEntityValueStart) - tag.IndexOf(TagItemEnd) - 1);
                            var tempEntityValue = tag.Substring(tag.IndexOf(TagEntityValueStart) + 1);
                            string tempTagReplacement;
                            PrintTemplateObjectMetaData tempObject;
                            // For transaction tags, source becomes transaction.company and time
                            // and date move to the label entity; other transaction values stay as
                            // they are.
                            if (tempEntityType.Equals(TransactionDataObject))
                            {
                                //The source value now maps to the company, date and time now belong to the label
                                if (tempEntityValue.Equals("source"))
                                    tempTagReplacement = $"{TagStart}{DataReplaceTag}:{TransactionEntity}.{CompanyValue}{TagEnd}";
                                else if (tempEntityValue.Equals(TimeValue))
                                    tempTagReplacement = $"{TagStart}{DataReplaceTag}:{LabelEntity}.{TimeValue}{TagEnd}";
                                else if (tempEntityValue.Equals(DateValue))
                                    tempTagReplacement = $"{TagStart}{DataReplaceTag}:{LabelEntity}.{DateValue}{TagEnd}";
                                else
                                    tempTagReplacement = "";

                                if (string.IsNullOrWhiteSpace(tempTagReplacement)) continue;  //Every other transaction value is included in mobile
                                tempLabel = tempLabel.Replace($"{TagStart}{tag}{TagEnd}", tempTagReplacement);
                                // If the rewritten label still has any data_replace:transaction
                                // tag, as after the source rewrite, the transaction metadata is
                                // kept; otherwise it is removed because the label no longer needs
                                // transaction data.
                                if (GetTemplateTags(tempLabel, null).ContainsKey(TransactionEntity)) continue;
                                tempObject = DataObjectMetaData.FirstOrDefault(x => x.ObjectName.Equals(TransactionDataObject));
                                if (tempObject == null) continue;
                                DataObjectMetaData.Remove(tempObject);
                                continue;
                            }
                            else if (tempEntityType.Equals("order"))
                            {
                                // order.company_name is removed from the label with no
                                // replacement, and the order metadata entry is dropped.
                                if (tempEntityValue.Equals("company_name"))
                                {
                                    //This is the customer name in the old naming format
                                    tempLabel = tempLabel.Replace($"{TagStart}{tag}{TagEnd}", "");
                                    tempObject = DataObjectMetaData.FirstOrDefault(x => x.ObjectName.Equals("order"));
                                    if (tempObject == null) continue;
                                    DataObjectMetaData.Remove(tempObject);
                                    continue;
                                }

                                // Any other order value keeps its name under the transaction
                                // entity, so order.number becomes transaction.number.
                                tempTagReplacement = $"{TagStart}{DataReplaceTag}:{TransactionEntity}.{tempEntityValue}{TagEnd}";
                                tempLabel = tempLabel.Replace($"{TagStart}{tag}{TagEnd}", tempTagReplacement);
                                tempObject = DataObjectMetaData.FirstOrDefault(x => x.ObjectName.Equals("order"));
                                if (tempObject == null) continue;
                                DataObjectMetaData.Remove(tempObject);
                                // The order entry is renamed to transaction and added back only
                                // when no transaction entry exists, which keeps at most one entry
                                // for it; after the first order tag the order entry is gone and
                                // later order tags only rewrite text.
                                if (DataObjectMetaData.Any(x => x.ObjectName.Equals(TransactionEntity))) continue;
                                tempObject.ObjectName = TransactionEntity;
                                DataObjectMetaData.Add(tempObject);
                                continue;
                            }
                            else if (tempEntityType.Equals("inventory_item"))
                            {
                                // quantity maps to item.current_quantity, inventory_number to
                                // inventory_number.lot_or_serial, and any other value keeps its
                                // name under item.
                                if (tempEntityValue.Equals("quantity"))
                                    tempTagReplacement = $"{TagStart}{DataReplaceTag}:{ItemEntity}.{CurrentQuantityValue}{TagEnd}";
                                else if (tempEntityValue.Equals(InventoryNumberEntity))
                                    tempTagReplacement = $"{TagStart}{DataReplaceTag}:{InventoryNumberEntity}.{LotOrSerialNumberValue}{TagEnd}";
                                else
                                    tempTagReplacement = $"{TagStart}{DataReplaceTag}:{ItemEntity}.{tempEntityValue}{TagEnd}";
                                tempLabel = tempLabel.Replace($"{TagStart}{tag}{TagEnd}", tempTagReplacement);
                                tempObject = DataObjectMetaData.FirstOrDefault(x => x.ObjectName.Equals("inventory_item"));
                                // The old inventory_item metadata entry is renamed to item in
                                // place, without checking for an existing item entry.
                                if (tempObject != null)
                                    tempObject.ObjectName = ItemDataObject;

                                // Only the inventory_number value needs the inventory_number data
                                // object, added once with PrintAll false.
                                if (!tempEntityValue.Equals(InventoryNumberEntity)) continue;
                                if (DataObjectMetaData.Any(x => x.ObjectName.Equals(InventoryNumberDataObject))) continue;
                                DataObjectMetaData.Add(new PrintTemplateObjectMetaData()
                                {ObjectName = InventoryNumberDataObject, PrintAll = false});
                                continue;
                            }
                            else if (tempEntityType.Equals(InventoryNumberDataObject))
                            {
                                //We need to update the inventory number name to the correct term 
                                if (tempEntityValue.Equals(NameValue))
                                {
                                    tempTagReplacement = $"{TagStart}{DataReplaceTag}:{InventoryNumberEntity}.{LotOrSerialNumberValue}{TagEnd}";
                                    tempLabel = tempLabel.Replace($"{TagStart}{tag}{TagEnd}", tempTagReplacement);
                                }
                                else if(tempEntityValue.Equals("quantity"))
                                {
                                    tempTagReplacement = $"{TagStart}{DataReplaceTag}:{InventoryNumberEntity}.{CurrentQuantityValue}{TagEnd}";
                                    tempLabel = tempLabel.Replace($"{TagStart}{tag}{TagEnd}", tempTagReplacement);
                                }
                                if (DataObjectMetaData.Any(x => x.ObjectName.Equals(InventoryNumberDataObject))) continue;
                                DataObjectMetaData.Add(new PrintTemplateObjectMetaData()
                                { ObjectName = InventoryNumberDataObject, PrintAll = false });
                                continue;
                            }
                            else if (tempEntityType.Equals("submit_result"))
                            {
                                // transaction_number maps to transaction.resulting_number and
                                // other values keep their names under transaction; the metadata
                                // entry follows the same rename-or-drop steps as the order branch.
                                if (tempEntityValue.Equals("transaction_number"))
                                    tempTagReplacement = $"{TagStart}{DataReplaceTag}:{TransactionEntity}.{ResultingTransactionNumberValue}{TagEnd}";
                                else
                                    tempTagReplacement = $"{TagStart}{DataReplaceTag}:{TransactionEntity}.{tempEntityValue}{TagEnd}";

                                tempLabel = tempLabel.Replace($"{TagStart}{tag}{TagEnd}", tempTagReplacement);
                                tempObject = DataObjectMetaData.FirstOrDefault(x => x.ObjectName.Equals("submit_result"));
                                if (tempObject == null) continue;

                                DataObjectMetaData.Remove(tempObject);
                                if (DataObjectMetaData.Any(x => x.ObjectName.Equals(TransactionEntity))) continue;


                                tempObject.ObjectName = TransactionEntity;
                                DataObjectMetaData.Add(tempObject);
                            }

                            continue;
                        case "data_format":
                                tempEntityType = tag.Substring(tag.IndexOf(TagItemEnd) + 1);
                                // Any data_format tag whose text contains xpos anywhere becomes
                                // {logic_operation:xpos}; every other data_format tag is deleted
                                // from the label.
                                if (tag.Contains(LogicXPosOperationEntity))
                                {
                                    tempLabel = tempLabel.Replace($"{TagStart}{tag}{TagEnd}",
                                        $"{TagStart}{LogicOperationTag}:{LogicXPosOperationEntity}{TagEnd}");
                                }
                                else
                                {
                                    tempLabel = tempLabel.Replace($"{TagStart}{tag}{TagEnd}", "");
                                }
                            continue;
                    }
                }

            // Label is replaced only when the rewritten text differs, and only then does the
            // method report a change.
            if (!Label.Equals(tempLabel))
            {
                Label = tempLabel;
                tempModified = true;
            }

            return tempModified;
        }

        /// <summary>
        /// Builds a new list on every call; it holds only the ZPL constant.
        /// </summary>
        public static IEnumerable<string> GetSupportedLanguages()
        {
            var tempSupportedList = new List<string>();

            tempSupportedList.Add(LanguageZPL);

            return tempSupportedList;
        }
        #endregion
    }
}
