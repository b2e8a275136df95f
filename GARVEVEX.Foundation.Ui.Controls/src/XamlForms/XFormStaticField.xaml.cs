/*
 * Shows a read-only form entry: a prompt label and a static text value, both driven by this view's
 * own bindable properties. The constructor sets a default medium font size. It then makes this
 * view the binding context of both child labels, so their bindings read these properties. The
 * child automation IDs follow the view's ID, in the same way as the entry field.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using GARVEVEX.Foundation.Ui.Controls.Utilities;
using GARVEVEX.Foundation.Ui.Controls.XamlForms.Interfaces;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GARVEVEX.Foundation.Ui.Controls.XamlForms
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class XFormStaticField : ContentView, XFormLabelOwner, XFormFieldOwner
    {
        /// <summary>
        /// The label and color properties use the utility's one-way factory. The field text uses a
        /// separate static-text factory.
        /// </summary>
        public static readonly BindableProperty LabelTextProperty = BindablePropertyUtil.CreateOneWay<string>(nameof(LabelText), typeof(XFormStaticField));
        public static readonly BindableProperty LabelColorProperty = BindablePropertyUtil.CreateOneWay<Color>(nameof(LabelColor), typeof(XFormStaticField));
        public static readonly BindableProperty FieldTextProperty = BindablePropertyUtil.CreateStaticText(nameof(FieldText), typeof(XFormStaticField));
        public static readonly BindableProperty FieldColorProperty = BindablePropertyUtil.CreateOneWay<Color>(nameof(FieldColor), typeof(XFormStaticField));
        public static readonly BindableProperty FieldFontSizeProperty = BindablePropertyUtil.CreateOneWay<double>(nameof(FieldFontSize), typeof(XFormStaticField));

        public string LabelText
        {
            get => (string)GetValue(LabelTextProperty);
            // Setters go through BindablePropertyUtil.SetBoundValue. Getters cast the result of
            // GetValue, so an unset string property returns null.
            set => BindablePropertyUtil.SetBoundValue(this, LabelTextProperty, value);
        }

        public Color LabelColor
        {
            get => (Color)GetValue(LabelColorProperty);
            set => BindablePropertyUtil.SetBoundValue(this, LabelColorProperty, value);
        }

        public string FieldText
        {
            get => (string)GetValue(FieldTextProperty);
            set => BindablePropertyUtil.SetBoundValue(this, FieldTextProperty, value);
        }

        public Color FieldColor
        {
            get => (Color)GetValue(FieldColorProperty);
            set => BindablePropertyUtil.SetBoundValue(this, FieldColorProperty, value);
        }

        /// <summary>
        /// The converter lets XAML give the size either as a named size such as Medium or as a
        /// number.
        /// </summary>
        [Xamarin.Forms.TypeConverter(typeof(FontSizeConverter))]
        public double FieldFontSize
        {
            get => (double)GetValue(FieldFontSizeProperty);
            set => BindablePropertyUtil.SetBoundValue(this, FieldFontSizeProperty, value);
        }

        public XFormStaticField()
        {
            InitializeComponent();

            // This runs after InitializeComponent, so it replaces any size set in this control's
            // own XAML. A size set by a consuming page is applied after the constructor, so it
            // still takes effect.
            FieldFontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label));

            // Binding paths in the children then resolve against this view, not against the
            // context inherited from the page.
            formDataLabel.BindingContext = this;
            formReadOnlyLabel.BindingContext = this;
        }

        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            // For example, an ID of "Name" gives the prompt label "Name_Label" and the read-only
            // label "Name_Field".
            if (propertyName == nameof(AutomationId))
            {
                formDataLabel.PromptLabel.AutomationId = AutomationId + "_Label";
                formReadOnlyLabel.AutomationId = AutomationId + "_Field";
            }
        }
    }
}
