// Stands in for the XAML namespace mapping of Prism.Forms / Prism.Unity.Forms ("http://prismlibrary.com"): not served.
using Xamarin.Forms;

[assembly: XmlnsDefinition("http://prismlibrary.com", "Prism.Mvvm")]
[assembly: XmlnsDefinition("http://prismlibrary.com", "Prism.Services.Dialogs.Xaml")]
[assembly: XmlnsDefinition("http://prismlibrary.com", "Prism.Unity")]
