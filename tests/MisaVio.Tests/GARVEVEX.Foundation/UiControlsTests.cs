/*
 * Tests Xamarin.Forms form controls against a plain view model. ReceiveModel raises
 * PropertyChanged from every setter. The test binds two entry fields and a popup menu to it,
 * renders the page through FormsHost, then drives a text edit, two barcode scans and a popup
 * click. ScannableFieldManager is given the Item and Bin fields in that order, and the test
 * expects a scan into the focused Item field to move focus on to Bin.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using GARVEVEX.Foundation.Ui.Controls.CSharpControls;
using GARVEVEX.Foundation.Ui.Controls.Utilities;
using GARVEVEX.Foundation.Ui.Controls.XamlForms;
using GARVEVEX.Foundation.Ui.Dialogs.Test;
using Xamarin.Forms;
using Xunit;

namespace MisaVio.Tests.GARVEVEXFoundation
{
    public class ReceiveModel : INotifyPropertyChanged
    {
        private string item, bin, colour;
        public string Item { get => item; set => Set(ref item, value); }
        public string Bin { get => bin; set => Set(ref bin, value); }
        public string Colour { get => colour; set => Set(ref colour, value); }
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// CallerMemberName fills in the calling property's name, and the event is raised even when
        /// the value is unchanged.
        /// </summary>
        private void Set(ref string field, string value, [CallerMemberName] string name = null)
        {
            field = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }
    }

    [Collection("FoundationCore")]
    public class UiControlsTests
    {
        /// <summary>
        /// Runs before every test, so the Forms host and the test dialog services are set up again
        /// each time.
        /// </summary>
        public UiControlsTests()
        {
            FormsHost.Init();
            TestDialogRegistrar.RegisterServices();
        }

        [Fact]
        public void FormFieldsOnAPageBindBothWaysAndScansMoveTheFocus()
        {
            var model = new ReceiveModel { Bin = "B-1" };
            var item = new XFormEntryField { LabelText = "Item" };
            var bin = new XFormEntryField { LabelText = "Bin" };
            var colour = new BindablePopupMenu { ItemsSource = new List<string> { "Red", "Blue" } };
            item.SetBinding(XFormEntryField.FieldTextProperty, nameof(ReceiveModel.Item));
            bin.SetBinding(XFormEntryField.FieldTextProperty, nameof(ReceiveModel.Bin));
            colour.SetBinding(BindablePopupMenu.SelectedItemProperty, nameof(ReceiveModel.Colour));
            // Each LayoutContent assignment adds a field rather than replacing the last one. The
            // rendered page holds both entries, Item first and Bin second, as the entries[1]
            // checks rely on.
            var form = new XForm { LayoutContent = item };
            form.LayoutContent = bin;
            form.LayoutContent = colour;
            var page = new ContentPage { Content = form, BindingContext = model };
            FormsHost.ActAsRenderer(page);
            var entries = FormsHost.Find<Entry>(page).ToList();
            var scans = new ScannableFieldManager();
            scans.RegisterField(item);
            scans.RegisterField(bin);

            // Checks the binding from model to entry; the next two lines check it from entry back
            // to model.
            Assert.Equal("B-1", entries[1].Text);
            entries[1].Text = "";
            Assert.Equal("", model.Bin);
            item.Focus();
            // The scan fills the focused Item field and moves focus to Bin, the next registered
            // field, which the following scan then fills.
            Assert.True(scans.HandleBarcode("0123"));
            Assert.True(entries[1].IsFocused);
            Assert.True(scans.HandleBarcode("B-7"));
            ((IButtonController)colour).SendClicked();

            // The popup click leaves Colour as Red, the first entry of its ItemsSource.
            Assert.Equal(("0123", "B-7", "Red"), (model.Item, model.Bin, model.Colour));
            Assert.Same(bin, scans.LastFocus);
            // After the Bin scan focus leaves the entry, while LastFocus still names the Bin
            // field.
            Assert.False(entries[1].IsFocused);
        }
    }
}
