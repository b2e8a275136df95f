namespace MisaVio.Views {
	
	public partial class ItemPutawayPage : global::Xamarin.Forms.ContentPage, global::Prism.Navigation.IInitialize {

		private sealed partial class PutAwayOperationTemplate {

			/// <summary>
			/// The elements around the template, nearest first, whose name scopes FindReference
			/// (ItemPutawayPage.PutAwayOperationTemplate.cs) searches; null when the template was built without them.
			/// </summary>
			internal object[] parentValues;
		}
	}
}
