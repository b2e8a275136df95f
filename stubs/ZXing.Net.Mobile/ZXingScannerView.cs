// Stands in for ZXing.Net.Mobile.Forms ZXingScannerView, ZXingDefaultOverlay and Android.Platform (ZXing.Net.Mobile.Forms):
// not served. The view has no camera: the host hands it a barcode with RaiseScanResult.
using System.Windows.Input;
using Xamarin.Forms;

namespace ZXing.Net.Mobile.Forms
{
    /// <summary>A camera view that reads barcodes while <see cref="IsScanning"/> and <see cref="IsAnalyzing"/> are true.</summary>
    public class ZXingScannerView : View
    {
        public static readonly BindableProperty IsScanningProperty =
            BindableProperty.Create(nameof(IsScanning), typeof(bool), typeof(ZXingScannerView), false);

        public static readonly BindableProperty IsAnalyzingProperty =
            BindableProperty.Create(nameof(IsAnalyzing), typeof(bool), typeof(ZXingScannerView), true);

        public static readonly BindableProperty ResultProperty =
            BindableProperty.Create(nameof(Result), typeof(Result), typeof(ZXingScannerView), null, BindingMode.OneWayToSource);

        public static readonly BindableProperty ScanResultCommandProperty =
            BindableProperty.Create(nameof(ScanResultCommand), typeof(ICommand), typeof(ZXingScannerView), null);

        public bool IsScanning
        {
            get => (bool)GetValue(IsScanningProperty);
            set => SetValue(IsScanningProperty, value);
        }

        public bool IsAnalyzing
        {
            get => (bool)GetValue(IsAnalyzingProperty);
            set => SetValue(IsAnalyzingProperty, value);
        }

        public Result Result
        {
            get => (Result)GetValue(ResultProperty);
            set => SetValue(ResultProperty, value);
        }

        public ICommand ScanResultCommand
        {
            get => (ICommand)GetValue(ScanResultCommandProperty);
            set => SetValue(ScanResultCommandProperty, value);
        }

        /// <summary>
        /// A barcode in front of the camera: while scanning and analysing, it becomes <see cref="Result"/> and
        /// <see cref="ScanResultCommand"/> runs; otherwise it is not seen.
        /// </summary>
        public void RaiseScanResult(Result result)
        {
            if (!IsScanning || !IsAnalyzing)
            {
                return;
            }
            Result = result;
            if (ScanResultCommand?.CanExecute(result) ?? false)
            {
                ScanResultCommand.Execute(result);
            }
        }
    }

    /// <summary>The texts shown over the camera view.</summary>
    public class ZXingDefaultOverlay : Grid
    {
        public static readonly BindableProperty TopTextProperty =
            BindableProperty.Create(nameof(TopText), typeof(string), typeof(ZXingDefaultOverlay), string.Empty);

        public static readonly BindableProperty BottomTextProperty =
            BindableProperty.Create(nameof(BottomText), typeof(string), typeof(ZXingDefaultOverlay), string.Empty);

        public static readonly BindableProperty ShowFlashButtonProperty =
            BindableProperty.Create(nameof(ShowFlashButton), typeof(bool), typeof(ZXingDefaultOverlay), false);

        public ZXingDefaultOverlay()
        {
            var topText = new Label();
            topText.SetBinding(Label.TextProperty, new Binding(nameof(TopText), source: this));
            var bottomText = new Label();
            bottomText.SetBinding(Label.TextProperty, new Binding(nameof(BottomText), source: this));
            Children.Add(topText, 0, 0);
            Children.Add(bottomText, 0, 1);
        }

        public string TopText
        {
            get => (string)GetValue(TopTextProperty);
            set => SetValue(TopTextProperty, value);
        }

        public string BottomText
        {
            get => (string)GetValue(BottomTextProperty);
            set => SetValue(BottomTextProperty, value);
        }

        public bool ShowFlashButton
        {
            get => (bool)GetValue(ShowFlashButtonProperty);
            set => SetValue(ShowFlashButtonProperty, value);
        }
    }
}

namespace ZXing.Net.Mobile.Forms.Android
{
    public static class Platform
    {
        /// <summary>Registers the scanner view's renderer; the stand-in view needs none.</summary>
        public static void Init()
        {
        }
    }
}
