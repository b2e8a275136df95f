/*
 * Builds a list-picker dialog. Callers add entries as plain text, as resource IDs localized up
 * front, or as enum values localized by type. The UI reads EntriesForDisplay, which wraps each
 * entry in the common button handling, optionally sorts by localized text and appends a Cancel
 * row. Entries holds the unwrapped actions and is what ChildCount and Any count.
 * TypedPopupListDialog adds an awaitable result that completes with the chosen value, or with
 * default(T) on cancel.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading.Tasks;

using GARVEVEX.Foundation.Core.UnityExt; // leave in for Resolver
using GARVEVEX.Foundation.Core.Utils;

namespace GARVEVEX.Foundation.Ui.Dialogs
{
    public class PopupListDialog : DialogWithCancelBase
    {
        /// <summary>
        /// Predicate used by AddEnumOptions; a value is kept when it returns true.
        /// </summary>
        public delegate bool FilterEnums<T>(T obj);
        public delegate void SelectOption(object obj);
        public delegate void SelectOption<T>(T obj);

        protected const String TempCancel = "CANCEL";

        public class ListEntry
        {
            public ListEntry()
            {
            }

            public ListEntry(String text, Action action, bool isSelected)
            {
                Text = text;
                Action = action;
                IsSelected = isSelected;
            }

            public String Text { get; set; }
            public String LocalizedText { get; set; }
            public Action Action { get; set; }
            public bool IsSelected { get; set; }
        }

        /// <summary>
        /// Stored entries in insertion order; the private setter stops outside code from replacing
        /// the list reference.
        /// </summary>
        public List<ListEntry> Entries { get; private set; } = new List<ListEntry>();

        /// <summary>
        /// Rebuilt on every get, so changes to Entries or Sort show up on the next read, and each
        /// read yields new wrapper actions.
        /// </summary>
        public List<ListEntry> EntriesForDisplay
        {
            get
            {
                var entries = new List<ListEntry>();
                foreach (var entry in Entries)
                {
                    // Each copy routes its action through InvokeButtonAction, which logs the entry
                    // text and restores the scanner before the stored action runs.
                    entries.Add(new ListEntry()
                    {
                        Text = entry.Text,
                        LocalizedText = Localization.GetString(entry.Text, false),
                        Action = () => InvokeButtonAction(entry.Action, entry.Text),
                        IsSelected = entry.IsSelected
                    });
                }

                // Compares LocalizedText ignoring case; List.Sort is not stable, so entries with
                // equal text may swap places.
                if (Sort)
                {
                    // NOTE: this performs a unicode-based sort (e.g. case conversions, accents, etc.)
                    entries.Sort((ListEntry a, ListEntry b) => String.Compare(a.LocalizedText, b.LocalizedText, true));
                }

                // Put the cancel in the list...
                entries.Add(new ListEntry()
                {
                    Text = CancelText,
                    LocalizedText = Localization.GetString(CancelText, false),
                    Action = () => InvokeButtonAction(OnCancel, CancelText)
                });

                // Cancel is added after sorting, so it always ends the list, and the result has
                // one more row than ChildCount.
                return entries;
            }
        }
        /// <summary>
        /// Counts stored entries only, without the Cancel row.
        /// </summary>
        public int ChildCount
        {
            get { return Entries.Count; }
        }
        public bool Any
        {
            get { return ChildCount > 0; }
        }

        /// <summary>
        /// Defaults to true; set it to false to keep insertion order in EntriesForDisplay.
        /// </summary>
        public bool Sort { get; set; } = true;

        public PopupListDialog()
        {
            Title = DefaultTitle ?? "Dialog_PopupListTitle";
        }

        public void Clear()
        {
            Entries.Clear();
        }

        /// <summary>
        /// Localizes the text now, stores the result, and returns this so calls can be chained.
        /// </summary>
        public PopupListDialog AddOption(String text, Action action = null, bool isSelected = false)
        {
            String localizedText = Localization.GetString(text, false);
            AddRawOption(localizedText, action, isSelected);
            return this;
        }

        public void InsertOption(int index, String text, Action action = null, bool isSelected = false)
        {
            String localizedText = Localization.GetString(text, false);
            InsertRawOption(index, localizedText, action, isSelected);
        }
        public void InsertRawOption(int index, String text, Action action = null, bool isSelected = false)
        {
            var entry = new ListEntry(text, action, isSelected);
            // Out-of-range indexes append instead of throwing: with 3 entries, index 5 or -1 adds
            // the entry at position 3.
            if (index >= 0 && index < Entries.Count)
            {
                Entries.Insert(index, entry);
            }
            else
            {
                Entries.Add(entry);
            }
        }

        /// <summary>
        /// Each value is localized via GetEnumString&lt;T&gt;, and its callback captures that
        /// value.
        /// </summary>
        public void AddEnumOptions<T>(IEnumerable<T> enumOptions, SelectOption<T> selectOption) where T : struct
        {
            foreach (var e in enumOptions)
            {
                AddEnumOption<T>(e, selectOption);
            }
        }

        public void AddEnumOptions(IEnumerable enumOptions, SelectOption selectOption)
        {
            foreach (object e in enumOptions)
            {
                String enumString = Localization.GetEnumString(e.GetType(), e);
                // foreach gives each iteration its own e, so every entry calls selectOption with
                // its own value.
                AddRawOption(enumString, () => selectOption(e));
            }
        }

        /// <summary>
        /// Walks every value of T from EnumUtil.ToEnumerable; a null filter keeps them all.
        /// </summary>
        public void AddEnumOptions<T>(SelectOption<T> selectOption, FilterEnums<T> filter = null) where T : struct
        {
            foreach (var enumValue in EnumUtil.ToEnumerable<T>())
            {
                if (filter == null || filter(enumValue))
                {
                    AddEnumOption<T>(enumValue, selectOption);
                }
            }
        }

        public void AddEnumOption<T>(T option, SelectOption<T> selectOption) where T : struct
        {
            String enumString = Localization.GetEnumString<T>(option);
            AddRawOption(enumString, () => selectOption(option));
        }

        public override String Message
        {
            get { return null; }
            set { throw new NotImplementedException(); }
        }
        public override String RawMessage
        {
            get { return null; }
            set { throw new NotImplementedException(); }
        }
        public override Action OnOk
        {
            get { return null; }
            set { throw new NotImplementedException(); }
        }
        /// <summary>
        /// Settable; the Cancel row built in EntriesForDisplay invokes it through
        /// InvokeButtonAction.
        /// </summary>
        public override Action OnCancel { get; set; }
        
        /// <summary>
        /// Stores the text as given, with no localization; AddOption and the enum adders end here,
        /// and InsertOption ends in InsertRawOption.
        /// </summary>
        public void AddRawOption(String text, Action action = null, bool isSelected = false)
        {
            Entries.Add(new ListEntry(text, action, isSelected));
        }
    }

    /// <summary>
    /// Popup list whose selection can be awaited as a T.
    /// </summary>
    public class TypedPopupListDialog<T>
        : PopupListDialog
    {
        /// <summary>
        /// One task per dialog instance, completed by an entry callback or by Cancel.
        /// </summary>
        private TaskCompletionSource<T> result = new TaskCompletionSource<T>(null);

        /// <summary>
        /// If deriveName or options is null, nothing is added and only the Cancel row remains;
        /// otherwise each entry's text comes from deriveName and is localized by AddOption.
        /// </summary>
        public TypedPopupListDialog(Func<T,String> deriveName, IEnumerable<T> options)
        {
            if (deriveName != null && options != null)
            {
                foreach (var option in options)
                {
                    AddOption(deriveName(option), () => result.SetResult(option));
                }
            }

            // Cancel resolves the task to default(T), for example null for reference types or 0
            // for int.
            OnCancel = () => result.SetResult(default(T));
        }

        /// <summary>
        /// Shows through the dialog service and waits until an entry or Cancel sets the result.
        /// </summary>
        public async Task<T> ShowAndReturn()
        {
            Show();

            var r = await result.Task;

            return r;
        }

    }
}
