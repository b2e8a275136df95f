/*
 * Renders a Picker as a read-only EditText that shows the selected item, with the Title as hint. A
 * tap on the text opens an AlertDialog that holds a NumberPicker wheel over the items. OK writes
 * the wheel position back as SelectedIndex; Cancel leaves it unchanged. While the dialog is open,
 * the element's focus flag is held true through a read-only bindable key. Text is refreshed on
 * title, selection and item-collection changes.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Views;
using Android.Widget;
using GARVEVEX.Foundation.Ui.Controls.CSharpControls;
using Java.Lang;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using GravityFlags = Android.Views.GravityFlags;
using TextAlignment = Android.Views.TextAlignment;

namespace GARVEVEX.Foundation.Ui.Controls.Droid.Renderers
{ 
    public class NumberPickerRenderer :
        ViewRenderer<Picker, EditText>
    {
        private AlertDialog _dialog;
        /// <summary>
        /// Setting this key from the renderer fires OnIsFocusedPropertyChanged, which calls Focus
        /// or Unfocus on the element.
        /// </summary>
        internal static readonly BindablePropertyKey IsFocusedPropertyKey =
            BindableProperty.CreateReadOnly(
                "IsFocused",
                typeof(bool),
                typeof(VisualElement),
                false,
                propertyChanged: OnIsFocusedPropertyChanged); 

        public NumberPickerRenderer(Context context) : base(context)
        {
        }

        public NumberPickerRenderer() : base(null)
        {
        }

        /// <summary>
        /// Casting to IElementController exposes SetValueFromRenderer, which can write read-only
        /// and renderer-owned properties.
        /// </summary>
        private IElementController ElementController => Element;

        private static void OnIsFocusedPropertyChanged(BindableObject bindable,
            object oldvalue, object newvalue)
        {
            var r = bindable as VisualElement;
            if ((bool)newvalue)
            {
                r.Focus();
            }
            else
            {
                r.Unfocus();
            }
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Picker> e)
        {
            base.OnElementChanged(e);
            if (e.NewElement != null)
            {
                // Listening to the Items collection keeps the displayed text in step when items
                // are added or removed.
                var collection = e.NewElement.Items as INotifyCollectionChanged;
                collection.CollectionChanged += RowsCollectionChanged;
                if (Control == null)
                {
                    var frame = CreateNativeControl();
                    // One shared listener serves every instance and finds the owning renderer
                    // through the view's Tag. Attaching a click listener makes the view clickable
                    // in Android.
                    frame.SetOnClickListener(PickerListener.Instance);
                    SetNativeControl(frame);
                }
                UpdatePicker();
            }
			if (e.NewElement != null)
			{
				Element.Title = e.NewElement.Title;
			}
			if (Control != null)
			{
				Control.Gravity = GravityFlags.Right;
				Control.TextAlignment = TextAlignment.ViewEnd;
			}
		}

        protected override EditText CreateNativeControl()
        {
            // Not focusable, so a tap opens the dialog instead of the soft keyboard; Tag = this
            // lets PickerListener reach this renderer.
            var control = new EditText(Context)
            {
                Focusable = false,
                Clickable = false,
                Tag = this
            };

            return control;
        }

        class PickerListener :
            Java.Lang.Object,
            IOnClickListener
        {
            PickerListener()
            {
            }

            public void OnClick(Android.Views.View v)
            {
                (v.Tag as NumberPickerRenderer)?.OnClick();
            }

            public static readonly PickerListener Instance = new PickerListener();
        }

        private void RowsCollectionChanged(object sender, EventArgs e)
        {
            UpdatePicker();
        }

        private void UpdatePicker()
        {
            Control.Hint = Element.Title;
            var lbl = Control.Text;
            // A SelectedIndex of -1 clears the text, so the hint shows the Title.
            if (Element.SelectedIndex == -1 || Element.Items == null)
                Control.Text = null;
            else
                Control.Text = Element.Items[Element.SelectedIndex];

            var lbl2 = Control.Text;
        }

        private void OnClick()
        {
            // The element must be a CSharpControls.NumberPicker, or this cast throws.
            CSharpControls.NumberPicker model = (CSharpControls.NumberPicker)Element;
            var picker = new BugFixNumberPicker(Context);
            // With no items the wheel is left unconfigured, but the dialog still opens.
            if (model.Items != null && model.Items.Any())
            {
                // Indexes map straight to item text; for example, 5 items give a wheel range of 0
                // to 4.
                picker.MaxValue = model.Items.Count - 1;
                picker.MinValue = 0;
                picker.SetDisplayedValues(model.Items.ToArray());
                picker.WrapSelectorWheel = false;

                //inorder to prevent keyboard popup.
                picker.DescendantFocusability = DescendantFocusability.BlockDescendants;
                picker.Value = model.SelectedIndex;

                if (picker.ChildCount > 0)
                {
                    var child = picker.GetChildAt(0);
                    if (child != null)
                    {
                        // Invisible rather than Gone, so the child keeps its space in the layout.
                        child.Visibility = ViewStates.Invisible;
                    }
                }
            }
            var layout = new LinearLayout(Context) { Orientation = Android.Widget.Orientation.Vertical };
            layout.AddView(picker);

            // The focus flag stays true until one of the dialog buttons sets it back to false.
            ElementController.SetValueFromRenderer(IsFocusedPropertyKey, true);
            var builder = new AlertDialog.Builder(Context);
            builder.SetView(layout);
            builder.SetTitle(model.Title);

            builder.SetNegativeButton(model.CancelText, new EventHandler<DialogClickEventArgs>((s, a) =>
            {
                ElementController?.SetValueFromRenderer(IsFocusedPropertyKey, false);
                var r = Control;
                if (r != null)
                {
                    r.ClearFocus();
                }
                _dialog = null;
            }));
            builder.SetPositiveButton(model.OkText, new EventHandler<DialogClickEventArgs>((s, a) =>
            {
                // Writing SelectedIndex raises a property change that calls UpdatePicker. The text
                // is then also set directly below.
                ElementController?.SetValueFromRenderer(Picker.SelectedIndexProperty, picker.Value);
                if (Element != null)
                {
                    // Guards against an empty item list or a negative index before indexing Items.
                    if (model.Items.Count > 0 && Element.SelectedIndex >= 0)
                    {
                        Control.Text = model.Items[Element.SelectedIndex];
                    }
                    ElementController.SetValueFromRenderer(IsFocusedPropertyKey, false);
                    var r = Control;
                    if (r != null)
                    {
                        r.ClearFocus();
                    }
                }
                _dialog = null;
            }));
            _dialog = builder.Create();
            _dialog.Dismiss();
            _dialog.Show();
        }

        protected override void OnElementPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            // Only title and selection changes refresh the text here; item changes arrive through
            // RowsCollectionChanged.
            if (e.PropertyName == Picker.TitleProperty.PropertyName || e.PropertyName == Picker.SelectedIndexProperty.PropertyName)
            {
                UpdatePicker();
            }
        }
		/// <summary>
		/// A NumberPicker whose programmatic click and long click do nothing and report that no
		/// handler ran.
		/// </summary>
		class BugFixNumberPicker: global::Android.Widget.NumberPicker
		{
			public BugFixNumberPicker(Context context) : base(context) { }

			public override bool PerformClick()
			{
				return false;
			}

			public override bool PerformLongClick()
			{
				return false;
			}
		}
	}
}
