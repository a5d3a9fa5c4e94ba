// Stands in for DevExpress XtraGrid (GridColumnSortInfoCollection).
namespace DevExpress.XtraGrid.Columns
{
	using System.Collections.ObjectModel;

	/// <summary>The sort columns of a view, first sorts first.</summary>
	public class GridColumnSortInfoCollection : Collection<GridColumnSortInfo>
	{
		/// <summary>Sets the columns' sort orders.</summary>
		public void AddRange(GridColumnSortInfo[] infos)
		{
			foreach (GridColumnSortInfo info in infos)
			{
				Add(info);
				info.Column.SortIndex = Count - 1;
				info.Column.SortOrder = info.SortOrder;
			}
		}
	}
}
