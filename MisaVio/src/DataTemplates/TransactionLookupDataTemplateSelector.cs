/*
 * Picks the Xamarin.Forms template for a transaction lookup entry from the LookupType of its
 * TransactionLookupCollectionViewModel, returning the matching template property for sales orders,
 * purchase orders, fulfillments or receipts.
 */
using MisaVio.Models;
using Xamarin.Forms;

namespace MisaVio.DataTemplates
{
    public class TransactionLookupDataTemplateSelector : DataTemplateSelector
    {
        public DataTemplate SalesOrder { get; set; }
        public DataTemplate PurchaseOrder { get; set; }
        public DataTemplate Fulfillment { get; set; }
        public DataTemplate Receipt { get; set; }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            // The cast uses as, so an item of any other type becomes null and then throws when
            // LookupType is read in the switch.
            TransactionLookupCollectionViewModel itemViewModel = item as TransactionLookupCollectionViewModel;
            
            switch (itemViewModel.LookupType)
            {
                case TransactionLookupCollectionViewModel.TransactionType.SalesOrder:
                    return SalesOrder;
                case TransactionLookupCollectionViewModel.TransactionType.PurchaseOrder:
                    return PurchaseOrder;
                case TransactionLookupCollectionViewModel.TransactionType.Fulfillment:
                    return Fulfillment;
                case TransactionLookupCollectionViewModel.TransactionType.Receipt:
                    return Receipt;
                // Any LookupType outside the four listed cases gets null, and a template property
                // the page never assigned is also returned as null.
                default:
                    return null;
            }
        }
    }
}
