/*
 * Entry with a two-way bindable bool, SelectAllOnFocus, false by default; this class stores the
 * flag without acting on it.
 */
using GARVEVEX.Foundation.Ui.Controls.Utilities;
using Xamarin.Forms;

namespace GARVEVEX.Foundation.Ui.Controls.CSharpControls
{
  public class SelectAllOnFocusEntry : Entry
  {
    public static BindableProperty SelectAllOnFocusProperty = BindablePropertyUtil.Create<bool>("SelectAllOnFocus", typeof (SelectAllOnFocusEntry), BindingMode.TwoWay, defaultValue: false);

    public bool SelectAllOnFocus
    {
      set { SetValue(SelectAllOnFocusProperty, value); }
      get { return (bool)GetValue(SelectAllOnFocusProperty); } // Keyword cast
    }
  }
}
