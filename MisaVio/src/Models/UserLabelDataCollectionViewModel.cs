/*
 * Label data for one entry: fixed transaction, plate, item and number fields, plus answers to user
 * prompts kept in a dictionary. The constructor seeds one empty answer per prompt, UpdateUserData
 * fills answers in, and UserDataText renders them for display.
 */
using System;
using System.Collections.Generic;
using Prism.Mvvm;

namespace MisaVio.Models
{
    public class UserLabelDataCollectionViewModel : BindableBase
    {
        /// <summary>
        /// Each prompt becomes a key with a null answer; a duplicate or null prompt makes
        /// Dictionary.Add throw.
        /// </summary>
        public UserLabelDataCollectionViewModel(IEnumerable<string> prompts)
        {
            UserData = new Dictionary<string, string>();
            foreach (var prompt in prompts)
                UserData.Add(prompt, null);
        }

        public string Transaction { get; set; }
        /// <summary>
        /// The Has* properties are true only for text that is not null, empty or whitespace.
        /// </summary>
        public bool HasTransaction
        {
            get
            {
                return String.IsNullOrWhiteSpace(Transaction) == false;
            }
        }
        public string LicensePlate { get; set; }
        public bool HasLicensePlate
        {
            get
            {
                return String.IsNullOrWhiteSpace(LicensePlate) == false;
            }
        }
        public string Item { get; set; }
        public bool HasItem
        {
            get
            {
                return String.IsNullOrWhiteSpace(Item) == false;
            }
        }
        public string Number { get; set; }
        public bool HasNumber
        {
            get
            {
                return String.IsNullOrWhiteSpace(Number) == false;
            }
        }
        public Dictionary<string, string> UserData { get; private set; }
        /// <summary>
        /// Joins entries as "Key: Value" with a blank line between them; an unanswered prompt shows
        /// as "Key:". E.g. Lot=A1 and Qty unset give "Lot: A1", a blank line, then "Qty:".
        /// </summary>
        public string UserDataText
        {
            get
            {
                if (UserData != null)
                {
                    var text = "";
                    foreach (var userDataKeyVal in UserData)
                    {
                        // Adds the separator only after some text exists, so the result never
                        // starts with blank lines.
                        if (string.IsNullOrWhiteSpace(text) == false)
                            text += $"{Environment.NewLine}{Environment.NewLine}";
                        if (userDataKeyVal.Value != null)
                            text += $"{userDataKeyVal.Key}: {userDataKeyVal.Value}";
                        else
                            text += $"{userDataKeyVal.Key}:";
                    }
                    return text;
                }
                return "";
            }
        }

        /// <summary>
        /// Overwrites matching answers and adds any key not seeded as a prompt. Only UserDataText
        /// raises a change notification; the other setters here raise none.
        /// </summary>
        public void UpdateUserData(Dictionary<string, string> data)
        {
            foreach (var val in data)
                UserData[val.Key] = val.Value;
            RaisePropertyChanged(nameof(UserDataText));
        }
    }
}
