/*
 * A Xamarin.Forms content view that lays out three named children: a prompt label (formDataLabel),
 * an image (formImageSource) and a read-only text label (formReadOnlyLabel). Their label text,
 * field text, the two colours and the image source are exposed as bindable properties, each
 * created with BindingMode.OneTime. The constructor loads the compiled XAML and then makes the
 * control itself the binding context of those children, so their bindings read these properties.
 * Whenever AutomationId changes, ids for the three children are derived from it by suffix.
 */
using GARVEVEX.Foundation.Ui.Controls.XamlForms.Interfaces;
using GARVEVEX.Foundation.Ui.Controls.Utilities;
using System.Runtime.CompilerServices;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GARVEVEX.Foundation.Ui.Controls.XamlForms
  {
  [XamlCompilation (XamlCompilationOptions.Compile)]
  public partial class XFormImageAndText : ContentView, XFormLabelOwner, XFormFieldOwner
    {
    /// <summary>
    /// Each property below is created through BindablePropertyUtil with BindingMode.OneTime, so a
    /// value bound from outside is taken once when the binding is applied and later source changes
    /// are not followed.
    /// </summary>
    public static readonly BindableProperty LabelTextProperty = BindablePropertyUtil.Create<string>(nameof(LabelText),
      typeof(XFormImageAndText),
      BindingMode.OneTime);

    public static readonly BindableProperty LabelColorProperty = BindablePropertyUtil.Create<Color>(nameof(LabelColor),
      typeof(XFormImageAndText),
      BindingMode.OneTime);

    public static readonly BindableProperty FieldTextProperty = BindablePropertyUtil.Create<string>(nameof(FieldText),
      typeof(XFormImageAndText),
      BindingMode.OneTime);

    public static readonly BindableProperty FieldColorProperty = BindablePropertyUtil.Create<Color>(nameof(FieldColor),
      typeof(XFormImageAndText),
      BindingMode.OneTime);

    public static readonly BindableProperty ImageSourceProperty = BindablePropertyUtil.Create<ImageSource>(nameof(ImageSource),
      typeof(XFormImageAndText),
      BindingMode.OneTime);

    public string LabelText
      {
      get { return (string)this.GetValue(LabelTextProperty); }
      set { this.SetValue(LabelTextProperty, value); }
      }

    public Color LabelColor
      {
      get { return (Color)this.GetValue(LabelColorProperty); }
      set { this.SetValue(LabelColorProperty, value); }
      }

    public string FieldText
      {
      get { return (string)this.GetValue(FieldTextProperty); }
      set { this.SetValue(FieldTextProperty, value); }
      }

    public Color FieldColor
      {
      get { return (Color)this.GetValue(FieldColorProperty); }
      set { this.SetValue(FieldColorProperty, value); }
      }

    public ImageSource ImageSource
      {
      get { return (ImageSource)this.GetValue(ImageSourceProperty); }
      set { this.SetValue(ImageSourceProperty, value); }
      }

    public XFormImageAndText ()
      {
      // InitializeComponent must run first, because it creates the named children that the
      // following lines reference.
      InitializeComponent ();

      // Without these assignments the children would inherit the parent's binding context instead
      // of reading LabelText, FieldText and the other properties of this control.
      formDataLabel.BindingContext = this;
      formReadOnlyLabel.BindingContext = this;
      formImageSource.BindingContext = this;
      } // ..constructor

    protected override void OnPropertyChanged ([CallerMemberName] string propertyName = null)
      {
      // The base call comes first so PropertyChanged still fires for every property; only
      // AutomationId gets extra handling here.
      base.OnPropertyChanged (propertyName);

      // If the AutomationId is set, automatically assign the other property names.
      if (propertyName == nameof (AutomationId))
        {
        // For the AutomationId "Total", the children get "Total_Label", "Total_Icon" and
        // "Total_Field". A null AutomationId concatenates as empty, giving "_Label" and so on.
        formDataLabel.PromptLabel.AutomationId = AutomationId + "_Label";
        formImageSource.AutomationId = AutomationId + "_Icon";
        formReadOnlyLabel.AutomationId = AutomationId + "_Field";
        } // ..if AutomationId property has changed..
      } // ..OnPropertyChanged ..
    } // ..class
  } // ..namespace
