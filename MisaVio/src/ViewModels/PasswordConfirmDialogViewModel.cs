/*
 * Asks for a password in a dialog and reports whether it matches the one passed in when the dialog
 * opened. OK is enabled only while the entry is not blank and closes the dialog with
 * PasswordValidated set to true or false, while Cancel closes it with no parameters.
 */
using static MisaVio.Common.ApplicationCommon;
using Prism.Commands;
using Prism.Mvvm;
using Prism.Services.Dialogs;
using System;

namespace MisaVio.ViewModels
{
    public class PasswordConfirmDialogViewModel : BindableBase, IDialogAware
    {
        string correctPassword;
        string providedPassword;

        public PasswordConfirmDialogViewModel()
        {
            this.OKCommand = new DelegateCommand(this.ValidatePassword, this.CanExecuteOKCommand);
            // Cancel sends null rather than a false result, so callers can tell a cancel apart
            // from a wrong password.
            this.CancelCommand = new DelegateCommand(() => this.RequestClose?.Invoke(null));
        }

        public event Action<IDialogParameters> RequestClose;
        public string ProvidedPassword
        {
            get => this.providedPassword;
            set
            {
                this.providedPassword = value;
                // Re-evaluates CanExecuteOKCommand so the OK button turns on or off as the user
                // types.
                this.OKCommand.RaiseCanExecuteChanged();
            }
        }
        public DelegateCommand OKCommand { get; private set; }
        public DelegateCommand CancelCommand { get; private set; }

        private bool CanExecuteOKCommand()
        {
            if (string.IsNullOrWhiteSpace(this.providedPassword))
            {
                return false;
            }

            return true;
        }

        private void ValidatePassword()
        {
            if (!string.IsNullOrWhiteSpace(this.ProvidedPassword))
            {
                // set the parameters to be sent back
                DialogParameters parameters = new DialogParameters();

                // string.Equals is an ordinal, case-sensitive comparison; if no CorrectPassword
                // was supplied, the field is null and every entry fails.
                if (this.ProvidedPassword.Equals(this.correctPassword))
                {
                    parameters.Add(NavParamKeys.PasswordValidated, true);
                    this.RequestClose?.Invoke(parameters);
                }
                else
                {
                    parameters.Add(NavParamKeys.PasswordValidated, false);
                    this.RequestClose?.Invoke(parameters);
                }
            }
        }

        public bool CanCloseDialog() => true;

        public void OnDialogClosed()
        {
        }

        public void OnDialogOpened(IDialogParameters parameters)
        {
            // check for the correct password
            if (parameters.TryGetValue(NavParamKeys.CorrectPassword, out string password))
            {
                this.correctPassword = password;
            }
        }
    }
}
