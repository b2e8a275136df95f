using Xamarin.Forms;

namespace GARVEVEX.Foundation.Ui.Controls.CSharpControls
{
	/// <summary>
	/// This frame is for the XImageItem control.  Use it when you are pairing an XImageItem with a frame. In order to get the shadow
	/// to work properly, the picture and the frame have to be in two containers, one inflated over the other (one of the snags I ran into).
	/// </summary>
	public class XImageListItemFrame : Frame
	{
		/// <summary>
		/// Shadow is off by default; the shadow has to come from a separate container layered under
		/// the picture.
		/// </summary>
		public XImageListItemFrame()
		{
			HasShadow = false;
		}
	}

}
