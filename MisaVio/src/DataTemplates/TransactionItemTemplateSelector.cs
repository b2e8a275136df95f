/*
 * Picks the Xamarin.Forms template for a transaction list entry from the ItemType of its
 * TransactionItemCollectionViewModel, returning one of three template properties assigned by the
 * page.
 */
using MisaVio.Models;
using Xamarin.Forms;

namespace MisaVio.DataTemplates
{
    class TransactionItemTemplateSelector : DataTemplateSelector
    {
        public DataTemplate PickableOrderItem { get; set; }
        public DataTemplate ReceivableOrderItem { get; set; }
        public DataTemplate ResultingTransactionItem { get; set; }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            // The cast uses as, so an item of any other type becomes null and then throws when
            // ItemType is read on the next line.
            TransactionItemCollectionViewModel itemViewModel = item as TransactionItemCollectionViewModel;

            switch (itemViewModel.ItemType)
            {
                case TransactionItemCollectionViewModel.TransactionItemType.PickableOrderItem:
                    return PickableOrderItem;
                case TransactionItemCollectionViewModel.TransactionItemType.ReceivableOrderItem:
                    return ReceivableOrderItem;
                case TransactionItemCollectionViewModel.TransactionItemType.ResultingTransactionItem:
                    return ResultingTransactionItem;
                // An ItemType outside the three listed cases gets no template.
                default:
                    return null;
            }
        }
    }
}
