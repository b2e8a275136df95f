// Stands in for Prism.Services.Dialogs IDialogService, IDialogAware, DialogService (Prism.Forms): not served.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Prism.Ioc;
using Prism.Mvvm;
using Xamarin.Forms;

namespace Prism.Services.Dialogs
{
    /// <summary>The view model of a dialog view.</summary>
    public interface IDialogAware
    {
        /// <summary>Raised by the view model to close the dialog, with the parameters handed to the caller.</summary>
        event Action<IDialogParameters> RequestClose;

        bool CanCloseDialog();

        void OnDialogClosed();

        void OnDialogOpened(IDialogParameters parameters);
    }

    public interface IDialogService
    {
        void ShowDialog(string name, Action<IDialogResult> callback);

        void ShowDialog(string name, IDialogParameters parameters, Action<IDialogResult> callback);
    }

    /// <summary>
    /// Shows a registered dialog view over the application as a modal <see cref="DialogPage"/> (the top of
    /// the main page's ModalStack while it is open); its view model's RequestClose closes it and hands the
    /// result to the caller's callback.
    /// </summary>
    public class DialogService : IDialogService
    {
        private readonly IContainerProvider container;

        public DialogService(IContainerProvider container)
        {
            this.container = container;
        }

        public void ShowDialog(string name, Action<IDialogResult> callback)
        {
            ShowDialog(name, null, callback);
        }

        public void ShowDialog(string name, IDialogParameters parameters, Action<IDialogResult> callback)
        {
            parameters = parameters ?? new DialogParameters();
            try
            {
                ViewRegistry.GetViewType(name);
                var view = (View)container.Resolve(typeof(object), name);
                if (ViewModelLocator.GetAutowireViewModel(view) == null)
                {
                    ViewModelLocator.SetAutowireViewModel(view, true);
                }
                if (!(view.BindingContext is IDialogAware dialogAware))
                {
                    throw new InvalidOperationException("The view model of the dialog '" + name + "' does not implement IDialogAware.");
                }
                dialogAware.OnDialogOpened(parameters);

                var dialogPage = new DialogPage(view);
                Page owner = ShownPage();
                Action<IDialogParameters> requestClose = null;
                requestClose = async closeParameters =>
                {
                    try
                    {
                        if (!dialogAware.CanCloseDialog())
                        {
                            return;
                        }
                        dialogAware.RequestClose -= requestClose;
                        await RemoveModal(dialogPage);
                        dialogAware.OnDialogClosed();
                        // As Prism.Forms 8.0 does, the page the dialog was shown over is told OnNavigatedTo
                        // (the app's view models skip that call through the flag they set when showing a dialog).
                        foreach (var aware in new object[] { owner, owner?.BindingContext }.OfType<Prism.Navigation.INavigatedAware>().Distinct())
                        {
                            aware.OnNavigatedTo(new Prism.Navigation.NavigationParameters());
                        }
                        callback?.Invoke(new DialogResult { Parameters = closeParameters ?? new DialogParameters() });
                    }
                    catch (Exception ex)
                    {
                        callback?.Invoke(new DialogResult { Exception = ex, Parameters = parameters });
                    }
                };
                dialogAware.RequestClose += requestClose;
                Application.Current.MainPage.Navigation.PushModalAsync(dialogPage, false);
            }
            catch (Exception ex)
            {
                callback?.Invoke(new DialogResult { Exception = ex, Parameters = parameters });
            }
        }

        /// <summary>The page the user sees: the top modal page, else the main page, inside its navigation page.</summary>
        private static Page ShownPage()
        {
            Page page = Application.Current.MainPage.Navigation.ModalStack.LastOrDefault() ?? Application.Current.MainPage;
            while (page is NavigationPage navigationPage && navigationPage.CurrentPage != null)
            {
                page = navigationPage.CurrentPage;
            }
            return page;
        }

        /// <summary>Takes the dialog's page out of the modal stack; modal pages above it are put back.</summary>
        private static async Task RemoveModal(Page dialogPage)
        {
            INavigation navigation = Application.Current.MainPage.Navigation;
            if (!navigation.ModalStack.Contains(dialogPage))
            {
                return;
            }
            var above = new Stack<Page>();
            while (navigation.ModalStack[navigation.ModalStack.Count - 1] != dialogPage)
            {
                above.Push(await navigation.PopModalAsync(false));
            }
            await navigation.PopModalAsync(false);
            while (above.Count > 0)
            {
                await navigation.PushModalAsync(above.Pop(), false);
            }
        }
    }

    /// <summary>The modal page a dialog view is shown in; a host finds the open dialog as the top of the ModalStack.</summary>
    public class DialogPage : ContentPage
    {
        public DialogPage(View dialogView)
        {
            DialogView = dialogView;
            Content = dialogView;
        }

        public View DialogView { get; }

        /// <summary>The back button does not close a dialog: its own buttons do.</summary>
        protected override bool OnBackButtonPressed()
        {
            return true;
        }
    }
}
