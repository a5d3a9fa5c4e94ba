// Stands in for DevExpress Data (ColumnSortOrder).
namespace DevExpress.Data
{
	/// <summary>Sort order of a column.</summary>
	public enum ColumnSortOrder
	{
		/// <summary>Not sorted.</summary>
		None,
		/// <summary>Ascending.</summary>
		Ascending,
		/// <summary>Descending.</summary>
		Descending
	}
}
