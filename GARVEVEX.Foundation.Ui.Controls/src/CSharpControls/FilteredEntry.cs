/*
 * An Entry that rejects input longer than MaxLength and strips characters matched by RegexFilter,
 * writing the corrected text back through a one-shot timer. OnTextChanged receives only text that
 * passed both checks unchanged.
 */
using System;
using System.Text.RegularExpressions;
using GARVEVEX.Foundation.Ui.Core.Utils;
using Xamarin.Forms;

namespace GARVEVEX.Foundation.Ui.Controls.CSharpControls
{
    public class FilteredEntry : Entry
    {
        public bool IntegerOnly
        {
            set
            {
                // Setting IntegerOnly or DecimalOnly to false leaves any existing filter in place.
                if (value)
                    this.RegexFilter = new Regex(@"[^0-9\-]");
            }
        }

        public bool DecimalOnly
        {
            set
            {
                if (value)
                    this.RegexFilter = new Regex(@"[^0-9\.,\-]");
            }
        }

        public Regex RegexFilter { get; set; } = null;

        public Action<string> OnTextChanged { get; set; }

        public FilteredEntry()
        {
            TextChanged += HandleTextChanged;
        }

        void HandleTextChanged(object sender, TextChangedEventArgs args)
        {
            var newText = args.NewTextValue ?? "";
            // Input that is too long reverts to the previous text rather than being cut short.
            if (this.MaxLength > 0 && newText.Length > this.MaxLength)
                newText = args.OldTextValue;

            if (this.RegexFilter != null)
                newText = RegexFilter.Replace(newText, "");

            // if string is different, use a timer to remove characters from the Entry
            if (newText != args.NewTextValue)
            {
                // Writing the corrected text raises TextChanged again; that pass finds nothing to
                // change and calls OnTextChanged. E.g. with IntegerOnly, typing "12a" gives "12",
                // which is written back.
                var me = sender as Entry;
                Timer.OneShot(50, () => me.Text = newText);
                return;
            }

            OnTextChanged?.Invoke(newText);
        }
    }
}
