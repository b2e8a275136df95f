/*
 * Frame renderer that sets a drawable background once, in its constructor.
 */
using System;
using Android.Content;
using GARVEVEX.Foundation.Ui.Controls.CSharpControls;
using GARVEVEX.Foundation.Ui.Controls.Droid.Renderers;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace GARVEVEX.Foundation.Ui.Controls.Droid.Renderers
{
    public class XImageListItemFrameRenderer : VisualElementRenderer<Frame>
    {
        public XImageListItemFrameRenderer(Context context) : base(context)
        {
            // Any exception is swallowed, so a failed lookup leaves the frame with its default
            // background.
            try
            {
                SetBackgroundResource(Resource.Drawable.xImageListItemFrame);
            }
            catch (Exception)
            {
                //do nothing
            }
        }
    }
}
