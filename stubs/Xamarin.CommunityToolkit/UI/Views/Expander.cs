// Stands in for Xamarin.CommunityToolkit.UI.Views.Expander (not served): a header that, tapped, shows or hides the content.
using Xamarin.Forms;

namespace Xamarin.CommunityToolkit.UI.Views
{
    /// <summary>
    /// Shows <see cref="Header"/> and, while <see cref="IsExpanded"/> is true, <see cref="Content"/> below it (held from the start).
    /// Tapping the header (its TapGestureRecognizer) turns IsExpanded over.
    /// </summary>
    [ContentProperty(nameof(Content))]
    public class Expander : StackLayout
    {
        public static readonly BindableProperty HeaderProperty =
            BindableProperty.Create(nameof(Header), typeof(View), typeof(Expander), null, propertyChanged: OnHeaderChanged);

        public static readonly BindableProperty ContentProperty =
            BindableProperty.Create(nameof(Content), typeof(View), typeof(Expander), null, propertyChanged: OnContentChanged);

        public static readonly BindableProperty IsExpandedProperty =
            BindableProperty.Create(nameof(IsExpanded), typeof(bool), typeof(Expander), false, BindingMode.TwoWay, propertyChanged: (b, o, n) => ((Expander)b).UpdateContent());

        private readonly TapGestureRecognizer headerTap;

        public Expander()
        {
            Spacing = 0;
            headerTap = new TapGestureRecognizer();
            headerTap.Tapped += (sender, e) => IsExpanded = !IsExpanded;
        }

        public View Header
        {
            get => (View)GetValue(HeaderProperty);
            set => SetValue(HeaderProperty, value);
        }

        public View Content
        {
            get => (View)GetValue(ContentProperty);
            set => SetValue(ContentProperty, value);
        }

        public bool IsExpanded
        {
            get => (bool)GetValue(IsExpandedProperty);
            set => SetValue(IsExpandedProperty, value);
        }

        /// <summary>Lays the expander out again for the current size of its content.</summary>
        public void ForceUpdateSize()
        {
            InvalidateLayout();
        }

        private static void OnHeaderChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var expander = (Expander)bindable;
            if (oldValue is View oldHeader)
            {
                oldHeader.GestureRecognizers.Remove(expander.headerTap);
                expander.Children.Remove(oldHeader);
            }
            if (newValue is View newHeader)
            {
                newHeader.GestureRecognizers.Add(expander.headerTap);
                expander.Children.Insert(0, newHeader);
            }
        }

        private static void OnContentChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var expander = (Expander)bindable;
            if (oldValue is View oldContent)
            {
                expander.Children.Remove(oldContent);
            }
            if (newValue is View newContent)
            {
                expander.Children.Add(newContent);
            }
            expander.UpdateContent();
        }

        /// <summary>
        /// The content stands below the header from the start, so its bindings apply when the page is built,
        /// and is visible only while expanded.
        /// </summary>
        private void UpdateContent()
        {
            if (Content != null)
            {
                Content.IsVisible = IsExpanded;
            }
        }
    }
}
