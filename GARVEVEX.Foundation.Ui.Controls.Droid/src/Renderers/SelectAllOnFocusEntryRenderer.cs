/*
 * Entry renderer that turns on select-all-on-focus for the native text field when the element asks
 * for it.
 */
using Android.Content;
using GARVEVEX.Foundation.Ui.Controls.CSharpControls;
using GARVEVEX.Foundation.Ui.Controls.Droid.Renderers;
using Xamarin.Forms.Platform.Android;

namespace GARVEVEX.Foundation.Ui.Controls.Droid.Renderers
{
    public class SelectAllOnFocusEntryRenderer : EntryRenderer
    {
        public SelectAllOnFocusEntryRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.Entry> e)
        {
            base.OnElementChanged(e);
            
            if (e.OldElement == null)
            {
                // This runs only on first attach; a later change to SelectAllOnFocus is not
                // applied. The element must be a SelectAllOnFocusEntry, or the cast throws.
                if (((SelectAllOnFocusEntry)e.NewElement).SelectAllOnFocus)
                {
                    Control.SetSelectAllOnFocus(true);
                }
            }
        }
    }
}
