/*
 * A Frame wrapping an inner Frame so the outer one acts as a border: its padding equals
 * BorderWidth and its background is exposed as BorderColor. Content, Padding, HeightRequest and
 * BackgroundColor go to the inner frame, and CornerRadius is applied to both. BackgroundColor
 * remembers the last non-Accent color so that RestoreColor can undo a temporary Accent highlight.
 */
using GARVEVEX.Foundation.Ui.Controls.Utilities;
using Xamarin.Forms;

namespace GARVEVEX.Foundation.Ui.Controls.CSharpControls
{
    public class ContentButton : Frame
    {
        public class InnerButton : Frame
        {

        }

        protected InnerButton innerButton = new InnerButton();
        private int _borderWidth;

        public new Thickness Padding
        {
            get { return innerButton.Padding; }
            set { innerButton.Padding = value; }
        }

        public double HeightRequest
        {
            get { return innerButton.HeightRequest; }
            set { innerButton.HeightRequest = value; }
        }

        public Color BorderColor
        {
            // The outer frame's background shows only in the padding band around the inner frame,
            // which is why it serves as the border color.
            get { return base.BackgroundColor; }
            set { base.BackgroundColor = value; }
        }

        Color lastBackgroundColor;
        public new Color BackgroundColor
        {
            get => innerButton.BackgroundColor;
            set
            {
                innerButton.BackgroundColor = value;
                // Accent is treated as a passing highlight and never recorded, so RestoreColor has
                // a color to return to.
                if (value != Color.Accent )
                    this.lastBackgroundColor = value;
                this.InvalidateLayout();
            }
        }

        public View Content
        {
            get { return innerButton.Content; }
            set { innerButton.Content = value; }
        }

        public new float CornerRadius
        {
            get => base.CornerRadius;
            set
            {
                base.CornerRadius = value;
                innerButton.CornerRadius = value;
            }
        }

        public int BorderWidth
        {
            get => _borderWidth;
            set
            {
                _borderWidth = value;
                // E.g. BorderWidth = 2 gives 2 units of outer padding on every side, so the border
                // is 2 wide.
                base.Padding = new Thickness(value);
            }
        }

        public ContentButton()
        {
            base.Content = innerButton;
            BorderWidth = 1;
            // Seeds the restore color with the inner frame's starting background.
            lastBackgroundColor = innerButton.BackgroundColor;
        }

        public void AddGestureRecognizer( TapGestureRecognizer tgr )
        {
            this.innerButton.GestureRecognizers.Add( tgr );
        }

        public void RestoreColor()
        {
            // Restores only when a color was recorded and the inner frame currently shows Accent;
            // otherwise nothing changes.
            if ( this.lastBackgroundColor != default( Color )  &&
                this.innerButton.BackgroundColor == Color.Accent )
            {
                this.innerButton.BackgroundColor = this.lastBackgroundColor;
                this.InvalidateLayout();
            }
        }
    }
}
