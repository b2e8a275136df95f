/*
 * A list cell whose menu handlers pass the tapped menu item's CommandParameter, as an
 * ItemLocationListViewModel, to subscribers through Prism's event aggregator: one event asks for a
 * move, the other for an inventory status change.
 */
using MisaVio.Events;
using MisaVio.Models;
using Prism.Events;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MisaVio.DataTemplates
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ItemDetailInventoryStatusCell : ViewCell
    {
        /// <summary>
        /// Set once in the constructor and used by both click handlers.
        /// </summary>
        private readonly IEventAggregator eventAggregator;

        public ItemDetailInventoryStatusCell(IEventAggregator eventAggregator)
        {
            InitializeComponent();

            this.eventAggregator = eventAggregator;
        }

        public void Move_Clicked(System.Object sender, System.EventArgs args)
        {
            MenuItem selectedItem = sender as MenuItem;

            // If CommandParameter is not an ItemLocationListViewModel, the as-cast makes this
            // publish null.
            eventAggregator.GetEvent<MoveItemEvent>().Publish(selectedItem.CommandParameter as ItemLocationListViewModel);
        }

        public void StatusChange_Clicked(System.Object sender, System.EventArgs args)
        {
            MenuItem selectedItem = sender as MenuItem;

            // Same pattern as Move_Clicked, but raises ChangeInventoryStatusEvent instead.
            eventAggregator.GetEvent<ChangeInventoryStatusEvent>().Publish(selectedItem.CommandParameter as ItemLocationListViewModel);
        }
    }
}
