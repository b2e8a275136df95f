/*
 * Builds a tappable image with a caption as a vertical StackLayout, choosing one of two layouts
 * through ExtDevice.OnPlatform. One layout is a single Button holding both the image and the text;
 * the other is a fixed-size image Button above a separate Label. Callers set ImageName,
 * ButtonSize, BackgroundColor, ButtonMargin and Label, then call Build; apart from Label, these
 * values are read only at build time. Every tap goes through ImageButtonOnClick, which passes
 * OnClick to the debouncer and logs the taps it rejects.
 */
using System;
using GARVEVEX.Foundation.Core.UnityExt;
using GARVEVEX.Foundation.Ui.Controls.Utilities;
using GARVEVEX.Foundation.Ui.Core.Utils;
using Xamarin.Forms;

namespace GARVEVEX.Foundation.Ui.Controls.CSharpControls
{
    public class ImageButton : StackLayout
    {
        /// <summary>
        /// Read when a tap happens, not at build time, because each Command lambda reads this
        /// property when it runs, so it can be assigned or replaced after Build.
        /// </summary>
        public Action OnClick { get; set; }
        /// <summary>
        /// Used only by BuildButtonAndroid, for HeightRequest and MinimumWidthRequest;
        /// BuildButtonIOS uses its own fixed size instead.
        /// </summary>
        public double ButtonSize { get; set; }
        public int ButtonMargin { get; set; } = 1;

        private string _label;
        private Button androidButton;
        private Label iosLabel;

        public string Label
        {
            get { return _label; }
            set
            {
                // Stored first so that a later Build picks it up; before Build both control fields
                // are null, so UpdateButtonLabel changes nothing.
                _label = value;
                UpdateButtonLabel(value);
            }
        }

        public string ImageName { get; set; }

        public void Build()
        {
            ExtDevice.OnPlatform(() => BuildButtonIOS(), () => BuildButtonAndroid());
        }

        /// <summary>
        /// Updates whichever caption control Build created, posting the change to the main thread
        /// so the control is changed there even when the setter runs on another thread.
        /// </summary>
        private void UpdateButtonLabel(string text)
        {
            if (androidButton != null)
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    androidButton.Text = text;
                });
            }

            if (iosLabel != null)
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    iosLabel.Text = text;
                });
            }
        }

        // Debounce click events so the button ignores repeated clicks that are too close together
        private ButtonDebouncer buttonDebouncer = new ButtonDebouncer();

        /// <summary>
        /// The image sits above the text inside one native button with zero gap; each call adds
        /// another child, so calling Build twice leaves two buttons.
        /// </summary>
        protected void BuildButtonAndroid()
        {
            androidButton = new Button
            {
                BackgroundColor = BackgroundColor,
                HeightRequest = ButtonSize,
                MinimumWidthRequest = ButtonSize,
                BorderWidth = 0,
                Image = ImageUtil.GetFileImageSource(ImageName, false),
                Text = Label,
                FontSize = Device.GetNamedSize(NamedSize.Micro, this),
                Command = new Command(o => ImageButtonOnClick(OnClick)),
                ContentLayout = new Button.ButtonContentLayout(Button.ButtonContentLayout.ImagePosition.Top, 0)
            };

            HorizontalOptions = LayoutOptions.CenterAndExpand;
            Orientation = StackOrientation.Vertical;
            Margin = new Thickness(ButtonMargin);
            Spacing = 0;
            VerticalOptions = LayoutOptions.FillAndExpand;

            Children.Add(androidButton);
        }

        protected void BuildButtonIOS()
        {
            // Fixed size: ButtonSize and ButtonMargin are not applied in this layout, which uses
            // vertical padding instead of a margin.
            var size = 40;

            HorizontalOptions = LayoutOptions.CenterAndExpand;
            Orientation = StackOrientation.Vertical;
            Padding = new Thickness(0, 4, 0, 4);
            Spacing = 0;
            VerticalOptions = LayoutOptions.FillAndExpand;

            Children.Add(new Button
            {
                BackgroundColor = BackgroundColor,
                HeightRequest = size,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                Image = ImageUtil.GetFileImageSource(ImageName, false),
                WidthRequest = size,
                Command = new Command(o => ImageButtonOnClick(OnClick))
            });

            // Kept in a field so that the Label setter can change the caption after Build.
            iosLabel = new Label
            {
                FontSize = Device.GetNamedSize(NamedSize.Micro, this),
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                LineBreakMode = LineBreakMode.WordWrap,
                Text = Label,
                VerticalOptions = LayoutOptions.Center
            };

            // The caption sits in a horizontal wrapper 13 units high, below the image button.
            Children.Add(new StackLayout
            {
                HeightRequest = 13,
                Padding = 0,
                Spacing = 0,
                Orientation = StackOrientation.Horizontal,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Children = { iosLabel }
            });
        }

        private void ImageButtonOnClick(Action onClick)
        {
            // HandleClick returns false when it rejects the tap; the null-conditional call below
            // skips logging when no logger is resolved.
            var didHandle = buttonDebouncer.HandleClick(onClick);
            if (!didHandle)
            {
                Resolver
                    .Resolve<GARVEVEX.Foundation.Core.Interfaces.ILoggerService>()
                    ?.Information(
                        $"Ignored tap on '{Label}' button within {buttonDebouncer.DebounceTimeMSecs} msecs of prior click");
            }
        }
    }
}
