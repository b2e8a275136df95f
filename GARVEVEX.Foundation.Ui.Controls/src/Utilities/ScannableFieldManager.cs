/*
 * Routes scanned barcodes to registered entry fields and moves focus through them in registration
 * order. Registering a field also tracks which one last gained focus. unfocusOnScan records
 * whether a scan moved focus to the next empty field, so that a scan into the last field can drop
 * focus.
 */
using System.Collections.Generic;
using GARVEVEX.Foundation.Ui.Controls.XamlForms;
using Xamarin.Forms;

namespace GARVEVEX.Foundation.Ui.Controls.Utilities
{
    public class ScannableFieldManager
    {
        List<XFormEntryField> scannableFields = new List<XFormEntryField>();
        bool unfocusOnScan;

        public XFormEntryField LastFocus { get; set; }

        public void RegisterField(XFormEntryField field)
        {
            scannableFields.Add(field);
            field.RegisterOnFocus((s, e) => { LastFocus = field; });
        }

        public bool HandleBarcode(string barcode)
        {
            // With one field the barcode goes there whether or not it has focus.
            if (scannableFields.Count == 1)
            {
                scannableFields[0].FieldText = barcode;
                return true;
            }

            if (scannableFields.Count > 1)
            {
                for (int c = 0; c < scannableFields.Count; ++c)
                {
                    var currentField = scannableFields[c];
                    if (currentField.UpdateIfFocused(barcode))
                    {
                        // E.g. three empty fields with the first focused: scans fill them in turn,
                        // each moving focus on, and the third scan unfocuses the last field.
                        UpdateFieldFocus(currentField, c + 1);
                        return true;
                    }
                }

                // No focused field took the barcode, so the caller gets false.
                unfocusOnScan = false;
            }

            return false;
        }

        protected void UpdateFieldFocus(XFormEntryField field, int nextIndex)
        {
            if (nextIndex < scannableFields.Count)
            {
                var nextField = scannableFields[nextIndex];
                if (string.IsNullOrEmpty(nextField.FieldText))
                {
                    nextField.Focus();
                    unfocusOnScan = true;
                }
                else
                {
                    unfocusOnScan = false;
                }
            }
            else
            {
                if (unfocusOnScan)
                {
                    field.Unfocus();
                }
            }
        }
    }
}
