/*
 * Keeps an OnOffSwitchControl's IsToggled in step with a native Android Switch in both directions.
 * Each side's change event writes its value to the other side. A switch is built only when an
 * element is attached with no previous element.
 */
using System;
using Android.Content;
using GARVEVEX.Foundation.Ui.Controls.CSharpControls;
using GARVEVEX.Foundation.Ui.Controls.Droid.Renderers;
using Xamarin.Forms.Platform.Android;

namespace GARVEVEX.Foundation.Ui.Controls.Droid.Renderers
{
    public class OnOffSwitchControlRenderer : ViewRenderer<OnOffSwitchControl, Android.Widget.Switch>
    {
        public OnOffSwitchControlRenderer(Context context) : base(context)
        {

        }

        protected override void OnElementChanged(ElementChangedEventArgs<OnOffSwitchControl> e)
        {
            base.OnElementChanged(e);
            // When an old element is present, the method only unhooks it and returns, so no new
            // switch is built on that call.
            if (e.OldElement != null)
            {
                e.OldElement.Toggled -= ElementToggled;
                return;
            }

            if (Element == null)
            {
                return;
            }

            var sw = new Android.Widget.Switch(Context)
            {
                TextOn = Element.TextOn,
                TextOff = Element.TextOff,
                Checked = Element.IsToggled
            };
            // The two handlers write to each other; the exchange stops once both sides hold the
            // same value, because Android raises CheckedChange only on an actual change.
            sw.CheckedChange += ControlValueChanged;
            Element.Toggled += ElementToggled;

            SetNativeControl(sw);
        }
        
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Both subscriptions are removed so that neither object keeps calling into a
                // disposed renderer.
                Control.CheckedChange -= ControlValueChanged;
                Element.Toggled -= ElementToggled;
            }
            base.Dispose(disposing);
        }
        
        private void ElementToggled(object sender, EventArgs e)
        {
            Control.Checked = Element.IsToggled;
        }

        private void ControlValueChanged(object sender, EventArgs e)
        {
            Element.IsToggled = Control.Checked;
        }
    }
}
