using GARVEVEX.Foundation.Scanning.Enums;
using Xamarin.Forms;

namespace GARVEVEX.Foundation.Ui.Controls.CSharpControls
{
    /// <summary>
    /// A camera scanning area placed on a page; ScanViewRenderer hosts the scanning service's
    /// embedded view in it. Scanning runs while ScanEnabled is true.
    /// </summary>
    public class ScanView : View
    {
        public static readonly BindableProperty ScanEnabledProperty = BindableProperty.Create(nameof(ScanEnabled), typeof(bool), typeof(ScanView), true);
        public static readonly BindableProperty ViewFinderTypeProperty = BindableProperty.Create(nameof(ViewFinderType), typeof(ScanningViewFinderType), typeof(ScanView), ScanningViewFinderType.Default);

        public bool ScanEnabled
        {
            set { SetValue(ScanEnabledProperty, value); }
            get { return (bool)GetValue(ScanEnabledProperty); }
        }

        public ScanningViewFinderType ViewFinderType
        {
            set { SetValue(ViewFinderTypeProperty, value); }
            get { return (ScanningViewFinderType)GetValue(ViewFinderTypeProperty); }
        }
    }
}
