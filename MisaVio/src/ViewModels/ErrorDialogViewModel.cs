/*
 * Backs an error dialog shown through Prism's dialog service. OnDialogOpened fills the title,
 * message and error code from the dialog parameters and a server response. When the response
 * includes ErrorData, that JSON is flattened into indented-free plain text for a details section,
 * and ToggleMoreDetails shows or hides that section.
 */
using Newtonsoft.Json.Linq;
using Prism.Commands;
using Prism.Services.Dialogs;
using BrisaRex.ResponseMessageObjects;
using System;
using System.Text;
using Prism.Mvvm;

namespace MisaVio.ViewModels
{
    public class ErrorDialogViewModel : BindableBase, IDialogAware
    {
        public ErrorDialogViewModel()
        {
            // Closes with null parameters, so the dialog returns no result to its caller.
            CloseCommand = new DelegateCommand(() => RequestClose?.Invoke(null));
            ToggleMoreDetailsCommand = new DelegateCommand(ToggleMoreDetails);
        }

        public DelegateCommand CloseCommand { get; private set; }
        public DelegateCommand ToggleMoreDetailsCommand { get; private set; }
        public event Action<IDialogParameters> RequestClose;

        public string Title { get; private set; }
        public string Message { get; private set; }
        public string ErrorCode { get; private set; }
        public string ErrorData { get; private set; }
        public bool IsViewingMoreDetails { get; private set; }
        public bool HasMoreDetails { get; private set; }

        /// <summary>
        /// Changes only visibility; the details text itself is set once in OnDialogOpened.
        /// </summary>
        public void ToggleMoreDetails()
        {
            IsViewingMoreDetails = !IsViewingMoreDetails;
            RaisePropertyChanged(nameof(IsViewingMoreDetails));
        }

        #region BaseImplementations

        /// <summary>
        /// The dialog never blocks closing.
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
            // All three parameters must be present; if any is missing, nothing is set and every
            // text property stays null.
            if (parameters.TryGetValue("ErrorTitle", out string title) && parameters.TryGetValue("ErrorMessage", out string errorMessage) && parameters.TryGetValue("ErrorResponseMessage", out ResponseMessage errorResponse))
            {
                Title = title;
                Message = errorMessage;

                if (errorResponse != null)
                {
                    ErrorCode = errorResponse.ErrorCode.ToString();

                    if (!string.IsNullOrWhiteSpace(errorResponse.ErrorMessage))
                    {
                        // The response's message replaces a blank passed message or is appended
                        // after a blank line, so "Upload failed" with "Timeout" gives "Upload
                        // failed\n\nError Message: Timeout".
                        if (string.IsNullOrWhiteSpace(Message))
                        {
                            Message = $"Error Message: {errorResponse.ErrorMessage}";
                        }
                        else
                        {
                            Message += $"\n\nError Message: {errorResponse.ErrorMessage}";
                        }
                    }

                    if (!string.IsNullOrWhiteSpace(errorResponse.ErrorData))
                    {
                        ErrorData = GetErrorData(errorResponse.ErrorData);
                        HasMoreDetails = true;
                    }
                }
                else
                {
                    // A null response replaces any passed message and clears the code and details.
                    Message = $"Error, no response was received.";
                    ErrorCode = "";
                    ErrorData = "";
                    HasMoreDetails = false;
                }

                // IsViewingMoreDetails is not reset or raised here, so it keeps its current value.
                RaisePropertyChanged(nameof(Title));
                RaisePropertyChanged(nameof(Message));
                RaisePropertyChanged(nameof(ErrorCode));
                RaisePropertyChanged(nameof(ErrorData));
                RaisePropertyChanged(nameof(HasMoreDetails));
            }
        }

        /// <summary>
        /// Returns the raw string unchanged when it is not valid JSON or flattening throws.
        /// </summary>
        private string GetErrorData(string errorData)
        {
            try
            {
                StringBuilder dataBuilder = new StringBuilder();

                JToken token = JToken.Parse(errorData);

                ParseErrorData(token, dataBuilder);

                return dataBuilder.ToString();
            }
            catch
            {
                return errorData;
            }
        }

        /// <summary>
        /// Recursively writes JSON as text: each object property name on its own line, then its
        /// value, then a blank line; each array item is followed by a newline. {"a":[1,2]} becomes
        /// "a\n1\n2\n\n\n". Token kinds other than value, object and array add nothing.
        /// </summary>
        private void ParseErrorData(JToken token, StringBuilder dataBuilder)
        {
            if (token == null)
                return;

            if (token is JValue)
            {
                dataBuilder.Append((token as JValue).ToString() ?? "");
            }
            else if (token is JObject)
            {
                foreach (var prop in token.Children<JProperty>())
                {
                    dataBuilder.Append($"{prop.Name}\n");
                    ParseErrorData(prop.Value, dataBuilder);
                    dataBuilder.Append("\n\n");
                }
            }
            else if (token is JArray)
            {
                foreach (var arrayItem in token.Children())
                {
                    ParseErrorData(arrayItem, dataBuilder);
                    dataBuilder.Append("\n");
                }
            }
        }

        #endregion
    }
}
