// Stands in for DevExpress XtraGrid (GridColumnSortInfo).
namespace DevExpress.XtraGrid.Columns
{
	using DevExpress.Data;

	/// <summary>A column and the order it sorts in.</summary>
	public class GridColumnSortInfo
	{
		/// <summary>Sorts <paramref name="column"/> in <paramref name="sortOrder"/>.</summary>
		public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder)
		{
			Column = column;
			SortOrder = sortOrder;
		}

		/// <summary>The column.</summary>
		public GridColumn Column { get; private set; }

		/// <summary>The order.</summary>
		public ColumnSortOrder SortOrder { get; private set; }
	}
}
