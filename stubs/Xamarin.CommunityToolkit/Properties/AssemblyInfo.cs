// Stands in for the XAML namespace mapping of Xamarin.CommunityToolkit ("http://xamarin.com/schemas/2020/toolkit"): not served.
using Xamarin.Forms;

[assembly: XmlnsDefinition("http://xamarin.com/schemas/2020/toolkit", "Xamarin.CommunityToolkit.UI.Views")]
