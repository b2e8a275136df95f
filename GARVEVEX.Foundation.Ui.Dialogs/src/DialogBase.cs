/*
 * Forms the shared base of every dialog: it holds the title, message and button texts (mostly
 * resource IDs), builds and logs the localized prompt, and drives the show/answer cycle. Show
 * calls PreShow, which turns a running scanner off (except for toasts) and plays an optional beep,
 * then hands the dialog to the resolved dialog service. A button handler then calls
 * InvokeButtonAction, which logs the choice, turns the scanner back on if PreShow turned it off,
 * runs the callback and completes the task ShowAsync waits on. Services are resolved from Resolver
 * on each access rather than cached.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using GARVEVEX.Foundation.Core.Interfaces;
using GARVEVEX.Foundation.Core.Utils;
using GARVEVEX.Foundation.Core.UnityExt;
using GARVEVEX.Foundation.Ui.Core.Utils;
using GARVEVEX.Foundation.Scanning.Interfaces;

namespace GARVEVEX.Foundation.Ui.Dialogs
{
    public abstract class DialogBase
    {
        /// <summary>
        /// Shared by all dialogs: when set, subclass constructors use it in place of their own
        /// default title resource ID.
        /// </summary>
        public static String DefaultTitle { get; set; }

        /// <summary>
        /// Global switch read by PreShow; when false, no beep plays whatever PlayBadBeep or
        /// PlayGoodBeep say.
        /// </summary>
        public static bool ToneEnabled { get; set; } = true;
        public DialogBase()
        {
            OkText = "Common_OK";
        }

        protected ILocalizationService Localization => Resolver.Resolve<ILocalizationService>();
        protected IPlatformService PlatformService => Resolver.Resolve<IPlatformService>();
        /// <summary>
        /// Each access creates a new PrefixLoggerProxy tagged "Dialog".
        /// </summary>
        protected ILoggerService Logger => new PrefixLoggerProxy("Dialog");

        String _title;
        public virtual String Title
        {
            get { return _title; }
            // Setting "  Save " stores "Save", while null or "   " keeps the current title; this
            // lets subclass constructors layer their defaults over the base one.
            set { _title = UpdateIfNotEmpty(_title, value); }
        }

        public virtual String Message
        {
            get; set;

        }
        public virtual object MessageData { get; set; }
        public virtual String RawMessage { get; set; }

        /// <summary>
        /// Extra line that LogPrompt writes after the prompt when it is not null or empty.
        /// </summary>
        public String InfoLog { get; set; }

        /// <summary>
        /// When true, LogObscurePrompt writes "***" in place of the prompt text.
        /// </summary>
        public virtual bool ObscureLogMessage {  get; set; }

        String _okText;
        public virtual String OkText
        {
            get { return _okText; }
            // Same trim and keep-if-blank rule as Title.
            set { _okText = UpdateIfNotEmpty(_okText, value); }
        }
        public virtual Action OnOk { get; set; }
        public bool PlayBadBeep { get; set; }
        public bool PlayGoodBeep { get; set; }
        /// <summary>
        /// Set by PreShow to whether it actually switched a scanner off, so InvokeButtonAction only
        /// re-enables a scanner this dialog disabled.
        /// </summary>
        protected bool RestoreScanning { get; set; }

        protected virtual void PreShow()
        {
            // Toasts leave the scanner running and RestoreScanning untouched.
            if (this as Toast == null)
            {
                RestoreScanning = DisableScanningService();
            }
            if (ToneEnabled)
            {
                // If both flags are set, the bad beep wins.
                if (PlayBadBeep)
                {
                    PlatformService.BadBeep();
                }
                else if (PlayGoodBeep)
                {
                    PlatformService.GoodBeep();
                }
            }
        }

        /// <summary>
        /// Sets RawMessage to a localized message built from format (a resource ID) and args
        /// </summary>
        public void FormatMessage(String format, params Object[] args)
        {
            // Because BuildMessage prefers a non-empty RawMessage, calling this overrides Message
            // and MessageData.
            RawMessage = Localization.Format(format, args);
        }

        /// <summary>
        /// Returns a formatted message from Message (a resource ID) and MessageData (an object to be used to build it)
        /// </summary>
        public String BuildMessage(bool logMessage = true)
        {
            String msgRscId = null;
            var message = RawMessage;
            // A non-empty RawMessage is used as is and logged without a resource ID; otherwise
            // Message is treated as a resource ID.
            if (String.IsNullOrEmpty(message))
            {
                if (MessageData != null)
                {
                    // Arrays of reference types cast straight to object[]; a value-type array such
                    // as int[] {3, 5} fails that cast and is boxed element by element into {3, 5}.
                    if (MessageData.GetType().IsArray)
                    {
                        message = Localization.Format(Message, MessageData as Object[] ?? ((IEnumerable)MessageData).Cast<object>().ToArray());
                    }
                    else if (MessageData is IEnumerable && !(MessageData is String))
                    {
                        var msgDataList = MessageData as IEnumerable;
                        message = Localization.Format(Message, ((IEnumerable)msgDataList).Cast<object>().ToArray());
                    }
                    else
                    {
                        // Any other single object becomes the only format argument.
                        message = Localization.Format(Message, new[] { MessageData });
                    }
                }
                else
                {
                    message = Localization.GetString(Message, false);
                }
                // Recorded only on this path, so the log shows the resource ID next to the text.
                msgRscId = Message;
            }

            if (logMessage)
            {
                LogObscurePrompt(message, msgRscId);
            }
            return message;
        }

        protected void LogObscurePrompt(String message, String msgRscId)
        {
            if (ObscureLogMessage)
            {
                // The resource ID stays visible only if Localization.IsResourceId accepts it;
                // otherwise it is masked as well.
                if (!Localization.IsResourceId(msgRscId))
                {
                    msgRscId = "***";
                }

                message = "***";
            }

            LogPrompt(message, msgRscId);
        }

        protected void LogPrompt(String info, String rscId)
        {
            Logger.Information("prompt: " + AddResourceId(info, rscId));
            if (!string.IsNullOrEmpty(InfoLog))
            {
                Logger.Information("info: " + InfoLog);
            }
        }

        public void LogTitleAsPrompt()
        {
            // Logs the localized title as the prompt, tagged with the title's resource ID.
            LogPrompt(Localization.GetString(Title, false), Title);
        }

        protected void LogSelection(String info, String rscId)
        {
            Logger.Information("tapped: " + AddResourceId(info, rscId));
        }

        protected String AddResourceId(String info, String rscId)
        {
            // Null info becomes empty text. The ID is appended as " [id]" only when it is given
            // and differs from the text: "Delete item?" with ID "Dlg_Delete" logs "Delete item?
            // [Dlg_Delete]", while text equal to its ID is logged once.
            if (info == null)
            {
                info = "";
            }
            if (rscId != null && info != rscId)
            {
                info += " [" + rscId + "]";
            }
            return info;
        }

        /// <summary>
        /// Backs every text setter: trims newString and returns oldString when the trimmed result
        /// is null or empty.
        /// </summary>
        protected String UpdateIfNotEmpty(String oldString, String newString)
        {
            String _newString = newString?.Trim();
            if (!String.IsNullOrEmpty(_newString))
            {
                return _newString;
            }
            return oldString;
        }

        protected bool DisableScanningService()
        {
            // Returns true only when a usable scanner was enabled and this call switched it off.
            bool restoreScanning = false;

            var svc = GetScanningService();
            if (svc != null)
            {
                if (svc.IsEnabled())
                {
                    Logger.Debug("disable scanning service");
                    svc.EnableScanner(false);
                    restoreScanning = true;
                }
            }

            return restoreScanning;
        }

        protected void EnableScanningService()
        {
            var svc = GetScanningService();
            if (svc != null)
            {
                svc.EnableScanner(true);
            }
        }

        /// <summary>
        /// Returns the service only if it is non-null and has a physical scanner or supports an
        /// embedded view; otherwise returns null, which both callers treat as nothing to toggle.
        /// </summary>
        protected IScanningService GetScanningService()
        {
            var svc = Resolver.Resolve<IScanningService>();
            if (svc != null)
            {
                if (svc.HasPhysicalScanner() || svc.SupportsEmbeddedView)
                {
                    return svc;
                }
            }
            return null;
        }

        /// <summary>
        /// Set only while ShowAsync or ShowAsyncOnUI is waiting; InvokeButtonAction completes it.
        /// </summary>
        public TaskCompletionSource<Boolean> DialogTaskCompletion { get; set; }

        /// <summary>
        /// Common path for every button: log the tapped label, restore the scanner before the
        /// callback so the callback runs with it back on, run the callback, then release any
        /// ShowAsync waiter.
        /// </summary>
        protected void InvokeButtonAction(Action action, String actionRscId)
        {
            LogSelection(Localization.GetString(actionRscId, false), actionRscId);
            if (RestoreScanning)
            {
                EnableScanningService();
            }
            action?.Invoke();
            if (DialogTaskCompletion != null)
            {
                DialogTaskCompletion.SetResult(true);
            }
        }

        public virtual void Show()
        {
            PreShow();
            Resolver.Resolve<Interfaces.IDialogService>().Show(this);
        }

        /// <summary>
        /// Unlike Show, this does not call PreShow, so no scanner toggle or beep happens on this
        /// path.
        /// </summary>
        public void ShowOnUI()
        {
            Resolver.Resolve<Interfaces.IDialogService>().ShowOnUI(this);
        }

        public async Task ShowAsync()
        {
            // The task is created before Show so a button pressed during display can complete it.
            // It is cleared after the await so later button calls find null and skip completion.
            DialogTaskCompletion = new TaskCompletionSource<Boolean>(false);
            Show();
            await DialogTaskCompletion.Task;
            DialogTaskCompletion = null;
        }

        public async Task ShowAsyncOnUI()
        {
            DialogTaskCompletion = new TaskCompletionSource<Boolean>(false);
            ShowOnUI();
            await DialogTaskCompletion.Task;
            DialogTaskCompletion = null;
        }
    }
}
