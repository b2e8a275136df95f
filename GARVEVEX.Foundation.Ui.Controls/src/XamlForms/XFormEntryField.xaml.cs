/*
 * A labelled text input built from an XFormDataLabel (formDataLabel) and an Entry (formEntry),
 * both given this control as binding context so the bindable properties below feed them. Validity
 * flows one way into color: whenever IsValid changes, the optional ColorConverter picks LabelColor
 * from the new value. Setting AutomationId gives both children derived ids, and the entry's
 * completion is re-raised as EntryCompleted with this control as sender.
 */
using GARVEVEX.Foundation.Ui.Controls.Converters;
using GARVEVEX.Foundation.Ui.Controls.Utilities;
using GARVEVEX.Foundation.Ui.Controls.XamlForms.Interfaces;
using System;
using System.Runtime.CompilerServices;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GARVEVEX.Foundation.Ui.Controls.XamlForms
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class XFormEntryField : ContentView, XFormLabelOwner, XFormFieldOwner
    {
        public static readonly BindableProperty LabelTextProperty = BindablePropertyUtil.Create<string>("LabelText", typeof(XFormEntryField));
        public static readonly BindableProperty LabelColorProperty = BindablePropertyUtil.Create<Color>("LabelColor", typeof(XFormEntryField));
        public static readonly BindableProperty PlaceholderProperty = BindablePropertyUtil.CreateStaticText("Placeholder", typeof(XFormEntryField), null, null, null, null, null, false);
        public static readonly BindableProperty FieldTextProperty = BindablePropertyUtil.Create<string>("FieldText", typeof(XFormEntryField));
        public static readonly BindableProperty FieldColorProperty = BindablePropertyUtil.Create<Color>("FieldColor", typeof(XFormEntryField));
        public static readonly BindableProperty KeyboardProperty = BindablePropertyUtil.Create<Keyboard>("Keyboard", typeof(XFormEntryField));
        public static readonly BindableProperty IsPasswordProperty = BindablePropertyUtil.Create<bool>("IsPassword", typeof(XFormEntryField));
        public static readonly BindableProperty SelectAllOnFocusProperty = BindablePropertyUtil.Create<bool>("SelectAllOnFocus", typeof(XFormEntryField));
        /// <summary>
        /// Defaults to int.MaxValue, so no practical length cap applies until a caller sets one.
        /// </summary>
        public static readonly BindableProperty MaxLengthProperty = BindablePropertyUtil.Create<int>("MaxLength", typeof(XFormEntryField), BindingMode.OneWay, defaultValue: int.MaxValue);

        /// <summary>
        /// Bindings write through SetValue and bypass the CLR setter, so this changed callback is
        /// what recolors the label for bound updates. Two-way mode lets a bound source see values
        /// set here, and the default of false means the field starts out invalid.
        /// </summary>
        public static readonly BindableProperty IsValidProperty = BindablePropertyUtil.Create<bool>("IsValid", typeof(XFormEntryField), BindingMode.TwoWay,
            null, // Validator
            OnIsValidPropertyChanged, // Changed
            null, // PropertyChanging
            null, // Default value creation delegate
            defaultValue: false // Default value
            );


        /// <summary>
        /// The default is null, and SetValidLabelColor then leaves LabelColor untouched.
        /// </summary>
        public static readonly BindableProperty ColorConverterProperty = BindablePropertyUtil.Create<BoolToValidLabelColorConverter>("ColorConverter", typeof(XFormEntryField), BindingMode.TwoWay,
                    null, // Validator
                    OnColorConverterPropertyChanged, //Changed Action
                    null, // Property Changing
                    null, // Default value creation delegate
                    null // Default "created" value
                    );

        public string LabelText
        {
            get { return (string)GetValue(LabelTextProperty); }
            set { SetValue(LabelTextProperty, value); }
        }

        public Color LabelColor
        {
            get { return (Color)GetValue(LabelColorProperty); }
            set { SetValue(LabelColorProperty, value); }
        }

        public string Placeholder
        {
            get { return (string)GetValue(PlaceholderProperty); }
            set { SetValue(PlaceholderProperty, value); }
        }
        public bool IsValid
        {
            get { return (bool)GetValue(IsValidProperty); }
            // A direct assignment recolors the label here, and the changed callback recolors it
            // again when the value actually changes.
            set
            {
                SetValue(IsValidProperty, value);
                SetValidLabelColor(value);
            }
        }
        public string FieldText
        {
            get { return (string)GetValue(FieldTextProperty); }
            set { SetValue(FieldTextProperty, value); }
        }

        public Color FieldColor
        {
            get { return (Color)GetValue(FieldColorProperty); }
            set { SetValue(FieldColorProperty, value); }
        }

        public Keyboard Keyboard
        {
            get { return (Keyboard)GetValue(KeyboardProperty); }
            set { SetValue(KeyboardProperty, value); }
        }

        public bool IsPassword
        {
            get { return (bool)GetValue(IsPasswordProperty); }
            set { SetValue(IsPasswordProperty, value); }
        }

        public bool SelectAllOnFocus
        {
            get { return (bool)GetValue(SelectAllOnFocusProperty); }
            set { SetValue(SelectAllOnFocusProperty, value); }
        }

        public int MaxLength
        {
            get { return (int)GetValue(MaxLengthProperty); }
            set { SetValue(MaxLengthProperty, value); }
        }

        public BoolToValidLabelColorConverter ColorConverter
        {
            get { return (BoolToValidLabelColorConverter)GetValue(ColorConverterProperty); }
            set { SetValue(ColorConverterProperty, value); }
        }

        /// <summary>
        /// Raised from FormEntryCompleted with EventArgs.Empty, so subscribers never see the inner
        /// Entry or its arguments.
        /// </summary>
        public event EventHandler EntryCompleted;

        public XFormEntryField()
        {
            InitializeComponent();
            // Both children bind against this control, so its properties drive the label and the
            // entry.
            formDataLabel.BindingContext = this;
            formEntry.BindingContext = this;
        }

        /// <summary>
        /// Runs only after the stored value has changed. The write-back through IsValid stores a
        /// value equal to the current one, so Xamarin.Forms raises no further change, and the
        /// callback does not run again.
        /// </summary>
        public static void OnIsValidPropertyChanged(BindableObject bindable, object vlaue, object newValue)
        {
            if (bindable is XFormEntryField self)
            {
                self.IsValid = (bool)newValue;
                self.SetValidLabelColor((bool)newValue);
            }
        }

        /// <summary>
        /// Only stores the converter. The label is not recolored until IsValid next changes or
        /// SetValidLabelColor is called.
        /// </summary>
        public static void OnColorConverterPropertyChanged(BindableObject bindable, object value, object newValue)
        {
            if (bindable is XFormEntryField self)
            {
                self.ColorConverter = newValue as BoolToValidLabelColorConverter;
            }
        }

        /// <summary>
        /// Each call adds another subscription to the inner entry. Handlers receive that Entry as
        /// sender, not this control.
        /// </summary>
        public void RegisterOnFocus(EventHandler<FocusEventArgs> handler)
        {
            formEntry.Focused += handler;
        }

        /// <summary>
        /// Focus requests go to the inner entry, because the container itself holds no text input.
        /// </summary>
        public void Focus()
        {
            formEntry.Focus();
        }

        public void Unfocus()
        {
            formEntry.Unfocus();
        }

        /// <summary>
        /// Changes FieldText only while the entry has focus, and reports whether it did. For
        /// example, a focused entry given "abc" gets FieldText "abc" and the method returns true;
        /// an unfocused one stays unchanged and the method returns false.
        /// </summary>
        public bool UpdateIfFocused(string text)
        {
            if (formEntry.IsFocused)
            {
                FieldText = text;
            }
            return formEntry.IsFocused;
        }

        /// <summary>
        /// With no converter, this returns early and the current LabelColor is kept. Otherwise
        /// GetColor maps true or false to a color.
        /// </summary>
        public void SetValidLabelColor(bool isValid)
        {
            if (ColorConverter == null)
            {
                return;
            }
            LabelColor = ColorConverter.GetColor(isValid);
        }
        /// <summary>
        /// The base call comes first so normal change notification still happens. For an
        /// AutomationId of "Email", the label becomes "Email_Label" and the entry "Email_Field", so
        /// each child can be found on its own.
        /// </summary>
        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            if (propertyName == "AutomationId")
            {
                formDataLabel.PromptLabel.AutomationId = AutomationId + "_Label";
                formEntry.AutomationId = AutomationId + "_Field";
            }
        }

        /// <summary>
        /// Re-raises the entry's completion with this control as sender.
        /// </summary>
        void FormEntryCompleted(object sender, EventArgs e)
        {
            EntryCompleted?.Invoke(this, EventArgs.Empty);
        }
    }
}
