using MisaVio.ViewModels;
using BrisaRex;
using Prism.Navigation;
using Xamarin.Forms;

namespace MisaVio.Views
{
    public partial class ItemMovePage : ContentPage, IInitialize
    {
        // Repeats of the constructor (built in ItemMovePage.Layout.cs) and of Initialize (built in
        // ItemMovePage.xaml.cs); these copies belong to another design of the page, over an ItemMoveViewModel.
#if ITEM_MOVE_PAGE_REPEATED_MEMBERS
        private ItemMoveViewModel viewModel;

        public ItemMovePage()
        {
            InitializeComponent();

            // OnBindingContextChanged may already have swapped the view model for its proxy.
            this.viewModel = this.BindingContext as ItemMoveViewModel ?? _boundItemMoveViewModel;
            if (this.viewModel != null)
            {
                this.viewModel.OnError += ItemMovePage_OnError;
            }
        }

        /// <summary>
        /// Prism calls this on navigation; parameters are passed on unchanged to the view model.
        /// </summary>
        public void Initialize(INavigationParameters parameters)
        {
            (this.viewModel ?? _boundItemMoveViewModel)?.Initialize(parameters);
        }


#endif
        /// <summary>
        /// Every view model error shows under the same "Remove Error" title.
        /// </summary>
        private void ItemMovePage_OnError(object sender, string e)
        {
            this.DisplayAlert("Remove Error", e, "Close");
        }
    }
}
