/*
 * Picker that shows integers as strings and parses the selected string back into an int, falling
 * back to DefaultValue.
 */
using System.Collections.Generic;
using GARVEVEX.Foundation.Core.Interfaces;
using Xamarin.Forms;
using GARVEVEX.Foundation.Core.UnityExt;

namespace GARVEVEX.Foundation.Ui.Controls.CSharpControls
{
  public class NumberPicker : Xamarin.Forms.Picker
  {
    public int DefaultValue { get; set; }
    public bool AddPlusSign { get; set; } = false;
    /// <summary>
    /// Creating an instance resolves ILocalizationService three times: for these two texts and for
    /// the Title.
    /// </summary>
    public string OkText { get; set; } = Resolver.Resolve<ILocalizationService>().GetString("Common_OK");
    public string CancelText { get; set; } = Resolver.Resolve<ILocalizationService>().GetString("Common_Cancel");

    public NumberPicker()
    {
      DefaultValue = 0;
      Title = Resolver.Resolve<ILocalizationService>().GetString("Common_AppName");
    }

    public void Add(List<int> intList)
    {
      intList.ForEach(ival =>
      {
        // Zero and negative numbers never get the plus sign.
        if(AddPlusSign && ival > 0)
          Items.Add("+" + ival);
        else
          Items.Add(ival.ToString());
      });
    }

    public int SelectedValue
    {
      get
      {
        if (SelectedIndex >= 0)
        {
          var value = DefaultValue;
          // int.TryParse accepts a leading sign, so "+5" reads back as 5; with no selection or
          // text that does not parse, DefaultValue is returned.
          if (int.TryParse(Items[SelectedIndex], out value))
            return value;
        }
        return DefaultValue;
      }
    }
  }
}
