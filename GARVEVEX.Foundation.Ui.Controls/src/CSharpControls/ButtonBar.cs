/*
 * A horizontal bar of ImageButtons pinned to the bottom of its parent, with button and bar sizes
 * that depend on the platform. AddButton builds a localized button through BuildButton, places it,
 * and applies optional bindings for visibility, enabled state and opacity. When LastButton is set,
 * new buttons go in front of it so it stays at the end.
 */
using System.Linq;
using GARVEVEX.Foundation.Core.Interfaces;
using GARVEVEX.Foundation.Core.UnityExt;
using GARVEVEX.Foundation.Ui.Controls.Utilities;
using Xamarin.Forms;

namespace GARVEVEX.Foundation.Ui.Controls.CSharpControls
{
    public class ButtonBar : StackLayout
    {
        /// <summary>
        /// Set to 60 on iOS and 64 on Android; on any other platform ExtDevice.OnPlatform throws,
        /// so the constructor fails there.
        /// </summary>
        protected int ButtonSize;
        protected const int ButtonMargin = 1;

        public ILocalizationService Localization { get; set; }
        public View LastButton { get; set; }

        public ButtonBar()
        {
            ButtonSize = ExtDevice.OnPlatform(60, 64);

            Localization = Resolver.Resolve<ILocalizationService>();
            Orientation = StackOrientation.Horizontal;
            VerticalOptions = LayoutOptions.End;
            HorizontalOptions = LayoutOptions.FillAndExpand;
            Spacing = 0;
            BackgroundColor = Color.FromHex("#d9d9d9");
            // 60 on iOS; on Android 66, which is the button size plus 2.
            HeightRequest = ExtDevice.OnPlatform(60, ButtonSize + 2);

            
        }

        public View AddButton(string labelRscId, string imageName, System.Action onClick,
            string isVisibleBindingPath = null, string enabledBinding = null, string opacityBinding = null,
            bool setFirst = false)
        {
            var button = BuildButton(labelRscId, imageName, onClick);

            if (isVisibleBindingPath != null)
            {
                button.SetBinding(IsVisibleProperty, isVisibleBindingPath);
            }

            if (setFirst)
            {
                // setFirst puts the button at the front and skips the LastButton handling.
                Children.Insert(0, button);
            }
            else if (LastButton != null)
            {
                // If LastButton is not a child yet, Remove does nothing and the next two lines
                // still add it after the new button.
                Children.Remove(LastButton);
                Children.Add(button);
                Children.Add(LastButton);
            }
            else
                Children.Add(button);

            if (!string.IsNullOrEmpty(enabledBinding))
            {
                button.SetBinding(IsEnabledProperty, enabledBinding);
            }

            if (!string.IsNullOrEmpty(opacityBinding))
            {
                button.SetBinding(OpacityProperty, opacityBinding);
            }

            return button;
        }

        public bool HasButtons()
        {
            // True once any child is present, including LastButton when it was added as a child.
            return Children.Any();
        }

        public View BuildButton(string labelRscId, string imageName, System.Action onClick)
        {
            // The button copies the bar's background color as it is at build time.
            var button = new ImageButton
            {
                Label = Localization.GetString(labelRscId, false),
                ImageName = imageName,
                BackgroundColor = this.BackgroundColor,
                ButtonMargin = ButtonMargin,
                ButtonSize = ButtonSize,
                OnClick = onClick
            };
            button.Build();

            return button;
        }


    }
}
