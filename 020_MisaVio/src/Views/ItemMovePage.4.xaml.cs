using MisaVio.Controllers;
using MisaVio.ViewModels;
using BrisaRex;
using BrisaRex.Models;
using BrisaRex.Requests;
using BrisaRex.Requests.MovePlanner;
using Prism.Navigation;
using Xamarin.Forms;

namespace MisaVio.Views
{
    public partial class ItemMovePage : ContentPage, IInitialize
    {
        public ItemMovePage()
        {
            InitializeComponent();

            ((ItemMoveViewModel)this.BindingContext).OnError += ItemMovePage_OnError;
        }

        /// <summary>
        /// Prism calls this on navigation; parameters are passed on unchanged to the view model.
        /// </summary>
        public void Initialize(INavigationParameters parameters)
        {
            ((ItemMoveViewModel)this.BindingContext).Initialize(parameters);
        }


        /// <summary>
        /// Every view model error shows under the same "Remove Error" title.
        /// </summary>
        private void ItemMovePage_OnError(object sender, string e)
        {
            this.DisplayAlert("Remove Error", e, "Close");
        }
    }
}
