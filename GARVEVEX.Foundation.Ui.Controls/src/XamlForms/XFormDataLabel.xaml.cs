/*
 * A content view that shows one prompt label whose text and color come from this view's own
 * bindable properties. The constructor makes the view the label's binding context, so bindings on
 * the label resolve against DataLabelText and DataLabelColor. PromptLabel exposes the inner label
 * so an owning control can set members such as its AutomationId.
 */
using GARVEVEX.Foundation.Ui.Controls.Utilities;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GARVEVEX.Foundation.Ui.Controls.XamlForms
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class XFormDataLabel : ContentView
    {
        public static readonly BindableProperty DataLabelTextProperty = BindablePropertyUtil.CreateStaticText("DataLabelText", typeof(XFormEntryField), null, null, null, null, null, true);
        public static readonly BindableProperty DataLabelColorProperty = BindablePropertyUtil.Create<Color>("DataLabelColor", typeof(XFormEntryField));

        public string DataLabelText
        {
            get { return (string)GetValue(DataLabelTextProperty); }
            set { SetValue(DataLabelTextProperty, value); }
        }

        public Color DataLabelColor
        {
            get { return (Color)GetValue(DataLabelColorProperty); }
            set { SetValue(DataLabelColorProperty, value); }
        }
        public XFormDataLabel()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because promptLabel is only assigned there.
            promptLabel.BindingContext = this;
        }

        public Label PromptLabel
        {
            get { return promptLabel; }
        }
    }
}
