// Stands in for DevExpress XtraGrid (OptionsColumnFilter).
namespace DevExpress.XtraGrid.Columns
{
	/// <summary>Filtering options of a column.</summary>
	public class OptionsColumnFilter
	{
		/// <summary>The column may be filtered.</summary>
		public bool AllowFilter { get; set; } = true;
	}
}
