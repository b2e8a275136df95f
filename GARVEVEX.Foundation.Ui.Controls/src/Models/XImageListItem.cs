/*
 * A bindable model for one list row: label, sub-label, image, background color, enabled state and
 * opacity, each raising PropertyChanged only when its value changes. LineLabel is treated as a
 * localization key and stores the looked-up text, while the key itself is kept in LineLabelRscId.
 * ItemImageName turns a file name into ItemImage, and ItemEnabled drives the read-only Opacity.
 * Update and OnItemSelected are callbacks held for callers to invoke.
 */
using GARVEVEX.Foundation.Ui.Controls.Utilities;
using System;
using System.Threading.Tasks;
using GARVEVEX.Foundation.Core.Interfaces;
using GARVEVEX.Foundation.Core.Models;
using GARVEVEX.Foundation.Core.UnityExt;
using Xamarin.Forms;

namespace GARVEVEX.Foundation.Ui.Controls.Models
{
    public class XImageListItem : PropertyChangedBase
    {
        public Action Update { get; set; }

        private string _lineLabel;
        private string _lineSubLabel;
        private string _itemImageResourceId;
        private ImageSource _itemImage;
        private Color _backgroundColor = DefaultBackgroundColor;
        private bool _itemEnabled = true;
        private double _opacity = 1.0;

        public string LineLabel
        {
            get => _lineLabel;
            set
            {
                // The raw key is stored before the lookup, so LineLabelRscId holds what was passed
                // in, even when the text does not change.
                LineLabelRscId = value;
                var newValue = GetString(value);
                // The looked-up text is compared, so a different key that localizes to the same
                // string raises no notification.
                if (_lineLabel != newValue)
                {
                    _lineLabel = newValue;
                    OnPropertyChanged(nameof(LineLabel));
                }
            }
        }

        public string LineSubLabel
        {
            get => _lineSubLabel;
            set
            {
                if (_lineSubLabel != value)
                {
                    _lineSubLabel = value;
                    OnPropertyChanged(nameof(LineSubLabel));
                }
            }
        }

        public string ItemImageName
        {
            get => _itemImageResourceId;
            set
            {
                _itemImageResourceId = value;
                // ItemImageName raises no notification of its own; bindings see the change through
                // ItemImage.
                ItemImage = ImageUtil.GetImageSource(_itemImageResourceId);
            }
        }

        public ImageSource ItemImage
        {
            get => _itemImage;
            set
            {
                if (_itemImage != value)
                {
                    _itemImage = value;
                    OnPropertyChanged(nameof(ItemImage));
                }
            }
        }

        //new background color as it needs to fire a propertychanged
        public new Color BackgroundColor
        {
            set
            {
                if (_backgroundColor != value)
                {
                    _backgroundColor = value;
                    OnPropertyChanged(nameof(BackgroundColor));
                }
            }
            get => _backgroundColor;
        }

        public Color TextColour => Color.FromHex("#555555");

        public bool ItemEnabled
        {
            get => _itemEnabled;
            set
            {
                if (_itemEnabled != value)
                {
                    _itemEnabled = value;
                    // Disabled items fade to 0.35 opacity, and Opacity notifies before ItemEnabled
                    // does.
                    Opacity = _itemEnabled ? 1.0 : 0.35;
                    OnPropertyChanged(nameof(ItemEnabled));
                }
            }
        }

        public Func<Task> OnItemSelected { get; set; }

        public double Opacity
        {
            get => _opacity;
            private set
            {
                if (_opacity != value)
                {
                    _opacity = value;
                    OnPropertyChanged(nameof(Opacity));
                }
            }
        }

        /// <summary>
        /// Get the result of looking up the LineLabel as a resource id
        /// </summary>
        public string LineLabelRscId { get; private set; }

        private string GetString(string key)
        {
            // The service is resolved on every lookup, so it must be registered before LineLabel
            // is first set.
            var localization = Resolver.Resolve<ILocalizationService>();

            return localization.GetString(key, false);
        }
        
        /// <summary>
        /// Read by the _backgroundColor initializer, so every new item starts white.
        /// </summary>
        private static Color DefaultBackgroundColor { get; set; } = Color.White;

    }
}
