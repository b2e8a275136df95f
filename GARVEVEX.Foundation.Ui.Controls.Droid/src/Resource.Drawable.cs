/*
 * Holds the integer id of one drawable; the static constructor asks the Android runtime to update
 * the id values before any is read.
 */
#pragma warning disable 1591

namespace GARVEVEX.Foundation.Ui.Controls.Droid {
	
	public partial class Resource {
		
		public partial class Drawable {
			
			// aapt resource value: 0x7f080000
			public static int xImageListItemFrame = 2131230720;
			
			static Drawable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable() {
			}
		}
	}
}
#pragma warning restore 1591
