/*
 * A Xamarin.Forms content view that pairs a prompt label (formDataLabel) with a menu child
 * (formMenu). It exposes label text, label colour, a title, an items list and the selected item as
 * bindable properties. The constructor builds the compiled XAML and then makes the control itself
 * the binding context of both children, so their bindings can read these properties. SelectedItem
 * uses a two-way mode, unlike the others. When AutomationId changes, ids for the prompt label and
 * the menu are derived from it.
 */
using GARVEVEX.Foundation.Ui.Controls.XamlForms.Interfaces;
using GARVEVEX.Foundation.Ui.Controls.Utilities;
using System.Collections;
using System.Runtime.CompilerServices;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GARVEVEX.Foundation.Ui.Controls.XamlForms
  {
  [XamlCompilation (XamlCompilationOptions.Compile)]
  public partial class XFormPopupMenu : ContentView, XFormLabelOwner
    {
    #region BindableProperties
    /// <summary>
    /// These properties default to one-time bindings, so a bound value is read once when the
    /// binding is applied; SelectedItem defaults to two-way so the chosen item reaches its source.
    /// </summary>
    public static readonly BindableProperty LabelTextProperty = BindablePropertyUtil.Create<string>(nameof(LabelText),
      typeof(XFormEntryField),
      BindingMode.OneTime);
    public static readonly BindableProperty LabelColorProperty = BindablePropertyUtil.Create<Color>(nameof(LabelColor),
          typeof(XFormEntryField),
          BindingMode.OneTime);
    public static readonly BindableProperty TitleProperty = BindablePropertyUtil.Create<string>(nameof(Title),
          typeof(XFormEntryField),
          BindingMode.OneTime);
    /// <summary>
    /// ItemsSource is a non-generic IList, so a list of any item type can be supplied. Because the
    /// binding is one-time, a later change to the bound source property is not propagated to the
    /// menu.
    /// </summary>
    public static readonly BindableProperty ItemsSourceProperty = BindablePropertyUtil.Create<IList>(nameof(ItemsSource),
          typeof(XFormEntryField),
          BindingMode.OneTime);
    /// <summary>
    /// SelectedItem is typed as object, so an item of any type can be selected, and its getter
    /// returns the stored value without a cast.
    /// </summary>
    public static readonly BindableProperty SelectedItemProperty = BindablePropertyUtil.Create<object>(nameof(SelectedItem),
          typeof(XFormEntryField),
          BindingMode.TwoWay);
    #endregion BindableProperties

    #region Public Properties
    public string LabelText
      {
      get { return (string)this.GetValue (LabelTextProperty); }
      set { this.SetValue (LabelTextProperty, value); }
      }
    public Color LabelColor
      {
      get { return (Color)this.GetValue (LabelColorProperty); }
      set { this.SetValue (LabelColorProperty, value); }
      }
    public string Title
      {
      get { return (string)this.GetValue (TitleProperty); }
      set { this.SetValue (TitleProperty, value); }
      }
    public IList ItemsSource
      {
      get { return (IList)this.GetValue (ItemsSourceProperty); }
      set { this.SetValue (ItemsSourceProperty, value); }
      }
    public object SelectedItem
      {
      get { return this.GetValue (SelectedItemProperty); }
      set { this.SetValue (SelectedItemProperty, value); }
      }
    #endregion Public Properties

    #region ..constructor..

    public XFormPopupMenu ()
      {
      // InitializeComponent has to run before the next two lines, because it creates formDataLabel
      // and formMenu.
      InitializeComponent ();

      formDataLabel.BindingContext = this;
      // Pointing formMenu at this control lets its bindings take Title, ItemsSource and
      // SelectedItem from here rather than from an inherited page context.
      formMenu.BindingContext = this;
      } // ..constructor
    #endregion ..constructor..

    #region INotifyPropertyChanged Methods
    /// <summary>
    /// INotifyPropertyChanged event.
    /// </summary>
    protected override void OnPropertyChanged ([CallerMemberName] string propertyName = null)
      {
      // The base call keeps change notification working for all properties before the AutomationId
      // case is handled.
      base.OnPropertyChanged (propertyName);

      // If the AutomationId is set, automatically assign the other property names.
      if (propertyName == nameof (AutomationId))
        {
        // For the AutomationId "Color", the prompt label becomes "Color_Label" and the menu
        // "Color_Field". These match the suffixes XFormImageAndText uses for its label and field,
        // and there is no "_Icon" because this control has no image.
        formDataLabel.PromptLabel.AutomationId = AutomationId + "_Label";

        formMenu.AutomationId = AutomationId + "_Field";
        } // ..if AutomationId property has changed..

      } // ..OnPropertyChanged ..
    #endregion INotifyPropertyChanged Methods

    } // ..class..
  }
