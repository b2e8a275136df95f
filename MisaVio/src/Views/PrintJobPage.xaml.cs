using MisaVio.ViewModels;
using System;
using Xamarin.Forms;

namespace MisaVio.Views
{
    public partial class PrintJobPage : ContentPage
    {
        public PrintJobPage()
        {
            InitializeComponent();
        }

        protected override bool OnBackButtonPressed()
        {
            (BindingContext as ViewModelBase).BackCommand.Execute();
            // Returning true stops the default back navigation, so the bound view model's
            // BackCommand handles the back press instead.
            return true;
        }

        private void RePrintButton_Click(object sender, EventArgs e)
        {
            // The tapped button's CommandParameter is passed to RePrintCommand as the item to
            // reprint.
            Button button = sender as Button;
            (BindingContext as PrintJobPageViewModel).RePrintCommand.Execute(button.CommandParameter);
        }
    }
}
