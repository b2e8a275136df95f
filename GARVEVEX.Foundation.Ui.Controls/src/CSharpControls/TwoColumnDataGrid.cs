/*
 * Builds a grid of header and value rows, placing a bold localized header in column 0 and the
 * plain value in column 1 of the next free row. AddChild first grows the column and row
 * definitions through AddDefs, so a view can be placed at any index without preparing the grid
 * first. RowCount holds the next free row, and AddDataPair advances it after each pair.
 */
using GARVEVEX.Foundation.Core.Interfaces;
using GARVEVEX.Foundation.Core.UnityExt;
using GARVEVEX.Foundation.Ui.Controls.Models;
using Xamarin.Forms;

namespace GARVEVEX.Foundation.Ui.Controls.CSharpControls
{
	public class TwoColumnDataGrid : Grid
	{
		public ILocalizationService Localization { get; private set; }

		public int RowCount { get; protected set; }
		public int ColumnCount { get; protected set; }
		public double TextSize { get; set; }
		public bool ColumnsSameWidth { get; set;}

		public TwoColumnDataGrid()
		{
			Localization = Resolver.Resolve<ILocalizationService>();
			base.RowSpacing = 0;
			base.ColumnSpacing = 20;
		}

		public virtual void AddHeaderDataPair(string headerRscId, string data)
		{
			AddDataPair(headerRscId, data);
		}

		public void AddHeaderDataPairIfHasData(string headerRscId, string data)
		{
			// Null or empty data adds no row, so no header appears and RowCount stays the same.
			if (!string.IsNullOrEmpty(data))
			{
				AddHeaderDataPair(headerRscId, data);
			}
		}

		public void AddDataPair(string headerRscId, string data)
		{
			// Both labels share the current RowCount, which is bumped afterwards. For example, the
			// first pair lands in row 0 and RowCount becomes 1.
			var row = RowCount;
			AddChild(CreateLabel(Localization.GetString(headerRscId), true), 0, row);
			AddChild(CreateLabel(data), 1, row);
 			RowCount = RowCount + 1;
		}

		protected void AddDefs(int colIndx, int rowIndx)
		{
			// Only columns created here read ColumnsSameWidth, so changing it later leaves
			// existing columns as they are. For example, with ColumnCount 0 and colIndx 1, two
			// columns are added and ColumnCount becomes 2.
			if (colIndx >= ColumnCount)
			{
				for (var i = ColumnCount; i <= colIndx; i++)
				{
					ColumnDefinitions.Add(new ColumnDefinition {Width = ColumnsSameWidth ? new GridLength(1, GridUnitType.Star) : GridLength.Auto});
				}    
				ColumnCount = colIndx + 1;
			}
			// Rows are checked against RowDefinitions.Count, not RowCount, so the definitions
			// follow the highest row index used.
			if (rowIndx >= RowDefinitions.Count)
			{
				for (var i = RowDefinitions.Count; i <= rowIndx; i++)
				{
					RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto});
				}
 
			}
		}

		public void AddChild(View view, int colIndx, int rowIndx, bool addLeftPad = false)
		{
			// An IndexedLabel records its own grid position before it is placed.
			if (view is IndexedLabel)
			{
				(view as IndexedLabel).Row = rowIndx;
				(view as IndexedLabel).Column = colIndx;
			}

			AddDefs(colIndx, rowIndx);
			// When padded, the wrapping StackLayout is the grid child, not the view itself.
			if (addLeftPad)
			{
				//Adding 10px on the left of the defined box
				var childBox = new StackLayout { Orientation = StackOrientation.Horizontal };
				childBox.Padding = new Thickness(10, 0, 0, 0);
				childBox.Children.Add(view);

				Children.Add(childBox, colIndx, rowIndx);
			}
			else
			{
				Children.Add(view, colIndx, rowIndx);

			}
		}
 
		protected IndexedLabel CreateLabel(string text, bool bold = false)
		{
			var lbl = new IndexedLabel { Text = text, FontAttributes = bold? FontAttributes.Bold : FontAttributes.None, HorizontalOptions = LayoutOptions.Start};
			// A TextSize of zero or less keeps the label's default font size.
			if (TextSize > 0)
			{
				lbl.FontSize = TextSize;
			}
			return lbl;
		}
	}
}
