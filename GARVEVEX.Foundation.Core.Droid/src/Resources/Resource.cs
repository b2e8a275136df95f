/*
 * One raw-resource id constant, with missing-documentation warnings switched off around it.
 */
#pragma warning disable 1591

namespace GARVEVEX.Foundation.Core.Droid.Resources {
	
	public partial class Resource {
		
		public partial class Raw {
			
			// aapt resource value: 0x7f0f0000
			public const int aggressiveGood = 2131689472;
			
			private Raw() {
			}
		}
	}
}
#pragma warning restore 1591
