/*
 * Dialog that collects a reason for skipping a suggested item, either picked from a list or typed
 * freely. OnDialogOpened reads the reason list, the free-form flag and the suggested item. Each
 * reason setter re-checks DoneCommand, and SkipReasonProvided closes the dialog, returning the
 * suggested item and the chosen reason.
 */
using Prism.Commands;
using Prism.Mvvm;
using Prism.Services.Dialogs;
using System;
using System.Collections.Generic;

namespace MisaVio.ViewModels
{
    public class SkipSuggestionDialogViewModel : BindableBase, IDialogAware
    {
        public event Action<IDialogParameters> RequestClose;

        /// <summary>
        /// Set from "AllowFreeFormSkipReason"; it stays false if that parameter is absent.
        /// </summary>
        public bool CanProvideFreeFormReason { get; private set; }

        private string suggestedItem;

        private string freeFormSkipReason;
        /// <summary>
        /// Each reason setter re-queries DoneCommand, so picking or typing a reason enables Done at
        /// once. Neither setter raises PropertyChanged.
        /// </summary>
        public string FreeFormSkipReason 
        { 
            get { return freeFormSkipReason; }
            set 
            { 
                freeFormSkipReason = value;
                DoneCommand.RaiseCanExecuteChanged();
            }
        }

        public IEnumerable<string> PreDefinedSkipReasons { get; private set; }

        private string selectedPreDefinedReason;
        public string SelectedPreDefinedReason 
        { 
            get { return selectedPreDefinedReason; }
            set 
            { 
                selectedPreDefinedReason = value;
                DoneCommand.RaiseCanExecuteChanged();
            }
        }

        public DelegateCommand DoneCommand { get; private set; }

        public SkipSuggestionDialogViewModel()
        {
            DoneCommand = new DelegateCommand(SkipReasonProvided, CanExecuteDoneCommand);
        }

        private bool CanExecuteDoneCommand()
        {
            //The done command can be executed if there was a reason selected or there is a free form reason entered.
            if (!string.IsNullOrWhiteSpace(selectedPreDefinedReason))
            {
                return true;
            }
            else if(!string.IsNullOrWhiteSpace(freeFormSkipReason))
            {
                return true;
            }
            return false;
        }

        //Done button is selected.
        private void SkipReasonProvided()
        {
            DialogParameters parameters = new DialogParameters();
            parameters.Add("SuggestedItem", suggestedItem);
            // The list choice wins: with "Damaged" selected and text also typed, "Damaged" is
            // returned as SelectedReason. If both are blank, RequestClose is not raised and the
            // dialog stays open.
            if (!string.IsNullOrWhiteSpace(SelectedPreDefinedReason))
            {
                parameters.Add("SelectedReason", SelectedPreDefinedReason);
                RequestClose?.Invoke(parameters);
            }
            else if(!string.IsNullOrWhiteSpace(FreeFormSkipReason))
            {
                parameters.Add("SelectedReason", FreeFormSkipReason);
                RequestClose?.Invoke(parameters);
            }
        }

        /// <summary>
        /// Closing is never blocked by this view model.
        /// </summary>
        public bool CanCloseDialog()
        {
            return true;
        }

        public void OnDialogClosed()
        {
        }

        public void OnDialogOpened(IDialogParameters parameters)
        {
            if (parameters.TryGetValue("PreDefinedSkipReasons", out IEnumerable<string> skipReasons))
            {
                PreDefinedSkipReasons = skipReasons;
            }
            if (parameters.TryGetValue("AllowFreeFormSkipReason", out bool allowFreeForm))
            {
                CanProvideFreeFormReason = allowFreeForm;
            }
            if (parameters.TryGetValue("SuggestedItem", out string itemSuggested))
            {
                suggestedItem = itemSuggested;
            }
            // Raised once after all parameters are read, because these properties have private
            // setters with no change notification.
            RaisePropertyChanged("PreDefinedSkipReasons");
            RaisePropertyChanged("CanProvideFreeFormReason");
        }
    }
}
