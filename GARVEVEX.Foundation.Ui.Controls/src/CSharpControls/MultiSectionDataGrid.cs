/*
 * Fills a grid row by row with header, subheader, data and spacer rows, localizing header resource
 * ids and the data columns chosen by DataLocalizationFilter. Each Add*Row method places its cells
 * at the current RowCount and returns that index before advancing it, so rows appear in call
 * order. A top-level header added after existing rows gets a spacer row before it; subheaders do
 * not. GetLabelAt finds cells again by the Row and Column stored on each IndexedLabel.
 */
using System.Linq;
using GARVEVEX.Foundation.Core.UnityExt;
using GARVEVEX.Foundation.Core.Utils;
using GARVEVEX.Foundation.Ui.Controls.Models;
using Xamarin.Forms;

namespace GARVEVEX.Foundation.Ui.Controls.CSharpControls
{
  public class MultiSectionDataGrid:TwoColumnDataGrid
  {
    public delegate bool LocalizationFilter(int colIndx);

	  /// <summary>
	  /// Gets or sets a filter for columns that are stored as constants-strings.
	  /// Set this to suppress localization of DATA entries, which would fail if the constants had no localization entries.
	  /// </summary>
	  public LocalizationFilter DataLocalizationFilter
    {
      get; set;
    }

	  public MultiSectionDataGrid() : base()
    {

	    // By default only column 0 of a data row is treated as a resource id; assigning null shows
	    // every data cell exactly as given.
	    DataLocalizationFilter = DefaultDataLocalizationFilter;
    }

	  public int AddHeaderRow(params string[] headerRscIds)
	  {
		  return AddHeaderRow(true, headerRscIds);
	  }

	  public int AddHeaderRow(bool bold, params string[] headerRscIds)
	  {
		  if (RowCount > 0)
			  AddSpacerRow();
		  // Example: on an empty grid AddHeaderRow("A") fills row 0 and returns 0; a second call
		  // puts a spacer in row 1 and returns 2.
		  return AddHeaderRow(false, bold, headerRscIds);
	  }

	  public int AddSubheaderRow(params string[] headerRscIds)
	  {
		  // Goes straight to the private overload, so no spacer row comes before a subheader.
		  return AddHeaderRow(true, true, headerRscIds);
	  }

	  private int AddHeaderRow(bool isSubHeader, bool bold = true, params string[] headerRscIds)
    {
      for (int i = 0; i < headerRscIds.Length; i++)
      {
        var text = Localization.GetString(headerRscIds[i]);
        var oLabel = CreateLabel(text, bold);
        AddChild(oLabel,i, RowCount, isSubHeader && i == 0);
      }
      return RowCount++;
    }

    public void AddTimeRowIfValid(string label, System.DateTime dateTime)
    {
      if (dateTime.IsValidDateTime())
        AddDataRow(label, Localization.FormatTime(dateTime));
    }

    public void AddMinuteRowIfValid(string label, int dateTime)
    {
      var timeString = Localization.FormatMinutes(dateTime);
      // A row is skipped when the minutes format to exactly the localized not-applicable text, so
      // this check depends on FormatMinutes returning that same string.
      if (timeString != Localization.GetString("Common_NotApplicable"))
        AddDataRow(label, timeString);
    }

    public int AddDataRow(params string[] textArr)
    {
      for (int i = 0; i < textArr.Length; i++)
      {
        var text = textArr[i];
        // Example: with the default filter, AddDataRow("Label_Key", "42") looks up column 0 as a
        // resource id and shows "42" unchanged.
        if (DataLocalizationFilter != null && DataLocalizationFilter(i))
          text = Localization.GetString(text);
        var l = CreateLabel(text);
        AddChild(l, i, RowCount, i == 0);
      }
      return RowCount++;
    }

    public int AddDataRow(params View[] views)
    {
      // The views are placed as given, with no localization, and every view is placed with the
      // three-argument AddChild.
      for (int i = 0; i < views.Length; i++)
      {
        var oView = views[i];
        AddChild(oView, i, RowCount);
      }

      return RowCount++;
    }

    public int AddSpacerRow(int height = 5)
    {
      // The spacer fills column 0 only; its height comes from the BoxView's HeightRequest, 5 by
      // default.
      AddChild(new BoxView {HeightRequest = height}, 0, RowCount);
      return RowCount++;
    }

		public override void AddHeaderDataPair(string headerRscId, string data)
    {
      // Uses the bold header path, so a spacer comes first when rows already exist; the data, not
      // localized, then takes the next row in column 0.
      AddHeaderRow(headerRscId);
      AddChild(CreateLabel(data), 0, RowCount, true);
      RowCount++;
    }

    public IndexedLabel GetLabelAt(int colIndx, int rowIndx)
    {
      if (colIndx < 0 || rowIndx < 0) return null;
      View view;
      //look at the0 top most items in the Grid, label could be really nested
      view =Children.Where(v=>v is IndexedLabel).FirstOrDefault(l =>((IndexedLabel) l).Row == rowIndx && ((IndexedLabel) l).Column == colIndx);
      if (view != null) return view as IndexedLabel;
      // The search goes only one level into StackLayout children, so labels nested deeper are not
      // found; the first label whose stored Row and Column match wins.
      foreach (var o in Children.Where(v=>v is StackLayout))
      {
        var gv = (StackLayout) o;
        view = gv.Children.Where(v => v is IndexedLabel).FirstOrDefault(l => ((IndexedLabel)l).Row == rowIndx && ((IndexedLabel)l).Column == colIndx);
        if (view != null) break;
      }
      return view as IndexedLabel;
    }
    protected bool DefaultDataLocalizationFilter(int colIndx)
    {
      return colIndx == 0;
    }
  }
}
