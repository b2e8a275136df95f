/*
 * A Button whose Command passes each tap through a ButtonDebouncer before running OnClick, and
 * logs the taps the debouncer rejects.
 */
using System;
using GARVEVEX.Foundation.Core.UnityExt;
using GARVEVEX.Foundation.Ui.Core.Utils;
using Xamarin.Forms;

namespace GARVEVEX.Foundation.Ui.Controls.CSharpControls
{
    public class ButtonEx : Button
    {
        public Action OnClick { get; set; }

        private ButtonDebouncer buttonDebouncer = new ButtonDebouncer();

        public ButtonEx()
        {
            Command = new Command((o) =>
            {
                ImageButtonOnClick(OnClick);
            });
        }

        private void ImageButtonOnClick(Action onClick)
        {
            // When HandleClick returns false the tap is only logged at debug level, and only if a
            // logger service resolves.
            if (!buttonDebouncer.HandleClick(onClick))
            {
                var logger = Resolver.Resolve<GARVEVEX.Foundation.Core.Interfaces.ILoggerService>();
                logger?.Debug($"Ignored tap on '{Text}' button within {buttonDebouncer.DebounceTimeMSecs} msecs of prior click");
            }
        }
    }
}
