using MisaVio.CustomRenderers;
using Xamarin.Forms;

namespace MisaVio.Views
{
    public partial class ItemReceivingPage : ContentPage, Prism.Navigation.IInitialize
    {
        // The page itself and the named controls that InitializeComponent (ItemReceivingPage.Layout.cs)
        // builds in code.
        private ItemReceivingPage ItemReceiving;
        private Picker ReceiveLocationPickerControl;
        private ScannableEntryControl ReceiveBinEntryControl;
        private Entry LicensePlateEntryControl;
        private Picker InventoryStatusPickerControl;
        private ScannableEntryControl LotNumberEntryControl;
        private ScannableEntryControl ExpirationDateEntryControl;
        private ScannableEntryControl SerialNumberEntryControl;
        private Picker UnitOfMeasurePickerControl;
        private Entry QuantityToReceiveEntryControl;

        /// <summary>
        /// Builds one row of the receive operation list with the cell of ItemReceivingPage.ReceiveOperationTemplate.cs.
        /// </summary>
        private object LoadOperationTemplate()
        {
            return new ReceiveOperationTemplate { page = ItemReceiving }.LoadDataTemplate();
        }
    }
}
