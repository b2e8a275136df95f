/*
 * A button that opens a popup list of choices built from ItemsSource. Each item's string form
 * becomes a key in options, paired with an action that writes that string back as the button text
 * and as SelectedItem. Setting ItemsSource rebuilds options, and a Reset on an observable source
 * empties them. A click copies every option into a new PopupListDialog and shows it. Setting
 * SelectedItem from outside only refreshes the button text.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using GARVEVEX.Foundation.Core.Extensions;
using GARVEVEX.Foundation.Ui.Controls.Utilities;
using GARVEVEX.Foundation.Ui.Dialogs;
using Xamarin.Forms;

namespace GARVEVEX.Foundation.Ui.Controls.CSharpControls
{
    public class BindablePopupMenu : Button
    {
        public static readonly BindableProperty ItemsSourceProperty = BindablePropertyUtil.Create<IList>(nameof(ItemsSource),
            typeof(BindablePopupMenu), BindingMode.TwoWay, propertyChanged: OnItemsSourcePropertyChanged);

        /// <summary>
        /// Keyed by the display string, so items whose ToString output is equal share one entry.
        /// </summary>
        private Dictionary<string, Action> options;

        public static readonly BindableProperty SelectedItemProperty = BindablePropertyUtil.Create<object>(nameof(SelectedItem),
            typeof(BindablePopupMenu), BindingMode.TwoWay, propertyChanged: OnSelectedItemPropertyChanged);

        public bool Sort { get; set; } = true;

        public BindablePopupMenu()
        {
            InitList();
            
            Clicked += OnClicked;
        }

        void InitList()
        {
            options = new Dictionary<string, Action>();
        }
        
        void UpdateList(IEnumerable values)
        {
            foreach (var value in values)
            {
                // Null items become the empty string, and for a duplicate key the first item's
                // entry is kept; e.g. ["A", null, "A"] yields two options, "A" and "".
                var stringValue = (value ?? "").ToString();
                if (!options.ContainsKey(stringValue))
                {
                    options.Add(stringValue, () => OnSelect(stringValue));
                }
            }
        }

        public void UpdateButtonText(string text)
        {
            Text = text;
        }

        private void OnClicked(object sender, EventArgs e)
        {
            var dialog = new PopupListDialog
            {
                Sort = Sort,
                OnCancel = OnCancel
            };
            
            // A new dialog is filled on each click, so changes to options since the last click
            // show up next time.
            options.ForEach(kvp => dialog.AddOption(kvp.Key, kvp.Value, false));
            
            dialog.Show();
        }

        private void OnSelect(string item)
        {
            Text = item;
            // The stored SelectedItem is the chosen string, not the original item from
            // ItemsSource; setting it also runs OnSelectedItemPropertyChanged, which writes Text
            // again.
            SetValue(SelectedItemProperty, item);
        }

        public Action OnCancel { get; set; }

        public IList ItemsSource
        {
            get => (IList) GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public object SelectedItem
        {
            get => GetValue(SelectedItemProperty);
            set => SetValue(SelectedItemProperty, value);
        }

        public static void OnItemsSourcePropertyChanged(BindableObject bindable, object value, object newValue)
        {
            var popupMenu = (BindablePopupMenu) bindable;

            if (newValue is IEnumerable enumerable)
            {
                if (newValue is System.Collections.Specialized.INotifyCollectionChanged s)
                {
                    // Only Reset is handled: it clears options without reloading them, and other
                    // collection changes leave options as they were.
                    s.CollectionChanged += (sender, args) =>
                    {
                        if (args.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Reset)
                        {
                            popupMenu.InitList();
                            return;
                        }
                    };
                }

                if (enumerable != null)
                {
                    // Options are cleared first so entries from a previous source do not linger.
                    popupMenu.InitList();
                    popupMenu.UpdateList(enumerable);
                }
            }
        }

        public static void OnSelectedItemPropertyChanged(BindableObject bindable, object value, object newValue)
        {
            var popupMenu = (BindablePopupMenu) bindable;
            // A null selection blanks the button text.
            popupMenu.UpdateButtonText(newValue?.ToString() ?? "");
        }
    }
}
