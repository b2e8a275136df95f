/*
 * Subscribes the page to item-move submitted and error events while it is visible and unsubscribes
 * when it is hidden, toggling the bound view model's IsActive flag to match. When an
 * ItemMoveViewModel becomes the binding context, the page keeps it and rebinds to a
 * FormBindingProxy over its backing values.
 */
using MisaVio.DataCollection;
using MisaVio.Exceptions;
using MisaVio.Extensions.Security;
using MisaVio.Service;
using MisaVio.ViewModels;
using Prism.Events;
using Prism.Navigation;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MisaVio.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ItemMovePage : ContentPage, IInitialize
    {
        /// <summary>
        /// Kept because BindingContext is replaced by the proxy; must be set before the page
        /// appears, since the appearance handlers read it unchecked.
        /// </summary>
        private ItemMoveViewModel _boundItemMoveViewModel;

        #region ContentPage Methods
        protected override void OnDisappearing()
        {
            _eventAggregator.GetEvent<ItemMoveSubmittedEvent>().Unsubscribe(ItemMoveSubmittedEvent);
            _eventAggregator.GetEvent<ItemMoveErrorEvent>().Unsubscribe(ItemMoveErrorEvent);

            ItemMoveViewModel vm = _boundItemMoveViewModel;
            vm.BackingValues.IsActive = false;

            base.OnDisappearing();
        }

        protected override void OnAppearing()
        {
            // Passing true keeps strong subscriber references, so the matching Unsubscribe in
            // OnDisappearing is what releases this page.
            _eventAggregator.GetEvent<ItemMoveSubmittedEvent>().Subscribe(ItemMoveSubmittedEvent, ThreadOption.PublisherThread, true);
            _eventAggregator.GetEvent<ItemMoveErrorEvent>().Subscribe(ItemMoveErrorEvent, ThreadOption.PublisherThread, true);

            ItemMoveViewModel vm = _boundItemMoveViewModel;
            vm.BackingValues.IsActive = true;

            base.OnAppearing();
        }

        protected override void OnBindingContextChanged()
        {
            ItemMoveViewModel vm = BindingContext as ItemMoveViewModel;
            if (vm != null)
            {
                _boundItemMoveViewModel = vm;
                // Assigning the proxy re-enters this method; the cast then yields null, so that
                // pass reaches the base call.
                BindingContext = new FormBindingProxy(vm.BackingValues);
                return;
            }
            base.OnBindingContextChanged();
        }
        #endregion
    }
}
