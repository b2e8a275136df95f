/*
 * Android resource-ID holder: the static Xml constructor refreshes ID values through
 * ResourceIdManager before first use, and private constructors block instantiation.
 */
#pragma warning disable 1591

namespace GARVEVEX.Foundation.Ui.Controls.Scanning.Droid {
	public partial class Resource {
		
		public partial class Styleable {
			
			private Styleable() {
			}
		}
		
		public partial class Xml {
			
			public static int xamarin_essentials_fileprovider_file_paths = 2131755008;
			
			static Xml() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Xml() {
			}
		}
	}
}
#pragma warning restore 1591
