// Stands in for DevExpress XtraGrid (GridOptionsFilter).
namespace DevExpress.XtraGrid.Views.Grid
{
	/// <summary>How a grid view filters.</summary>
	public class GridOptionsFilter
	{
		/// <summary>Columns may be filtered.</summary>
		public bool AllowFilter { get; set; } = true;

		/// <summary>The filter editor is offered.</summary>
		public bool AllowFilterEditor { get; set; } = true;

		/// <summary>Recent filters are offered.</summary>
		public bool AllowMRUFilterList { get; set; } = true;

		/// <summary>Recent column filters are offered.</summary>
		public bool AllowColumnMRUFilterList { get; set; } = true;
	}
}
