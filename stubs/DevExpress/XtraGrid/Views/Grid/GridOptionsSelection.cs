// Stands in for DevExpress XtraGrid (GridOptionsSelection).
namespace DevExpress.XtraGrid.Views.Grid
{
	/// <summary>How rows are selected.</summary>
	public class GridOptionsSelection
	{
		/// <summary>Several rows may be selected.</summary>
		public bool MultiSelect { get; set; }

		/// <summary>The focused cell is painted as focused.</summary>
		public bool EnableAppearanceFocusedCell { get; set; } = true;

		/// <summary>The focused row is painted as focused.</summary>
		public bool EnableAppearanceFocusedRow { get; set; } = true;
	}
}
