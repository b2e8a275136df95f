/*
 * Grid that adds Auto-sized column and row definitions as needed when children are placed, and
 * keeps its own column count in ColumnCount.
 */
using Xamarin.Forms;

namespace GARVEVEX.Foundation.Ui.Controls.CSharpControls
{
  public class SimpleGrid:Grid
  {
    public int RowCount { get; set; }
    public int ColumnCount { get; set; }
    public void AddRow(params View[] views)
    {
      var rowIndx = RowCount;
      for (int i = 0; i < views.Length; i++)
        AddChild(views[i], i, rowIndx);
      // RowCount advances only here; AddChild with an explicit row leaves it unchanged, and a call
      // with no views still advances it.
      RowCount++;
    }
    public void AddChild(View view, int colIndx, int rowIndx)
    {
      AddDefs(colIndx, rowIndx);
      base.Children.Add(view,  colIndx, rowIndx);
    }
    protected void AddDefs(int colIndx, int rowIndx)
    {
      // Example: on an empty grid, AddChild(v, 2, 0) adds columns 0 to 2, sets ColumnCount to 3
      // and adds one row definition.
      if (colIndx >= ColumnCount)
      {
        for (var i = ColumnCount; i <= colIndx; i++)
        {
          this.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto});
        }
        ColumnCount = colIndx+1;
      }
      // Rows are checked against the definitions already present, not against RowCount.
      if (rowIndx >= this.RowDefinitions.Count)
      {
        for (var i = this.RowDefinitions.Count; i <= rowIndx; i++)
        {
          this.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto});
        }
      }
    }
  }
}
