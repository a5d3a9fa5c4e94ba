// Stands in for DevExpress XtraGrid (GridOptionsDetail).
namespace DevExpress.XtraGrid.Views.Grid
{
	/// <summary>Master-detail options (no details are shown).</summary>
	public class GridOptionsDetail
	{
		/// <summary>Rows may open detail views.</summary>
		public bool EnableMasterViewMode { get; set; } = true;
	}
}
