// Stands in for DevExpress XtraGrid (GridOptionsCustomization).
namespace DevExpress.XtraGrid.Views.Grid
{
	/// <summary>What users may change in a grid view's layout.</summary>
	public class GridOptionsCustomization
	{
		/// <summary>Columns may be filtered.</summary>
		public bool AllowFilter { get; set; } = true;

		/// <summary>Columns may be sorted.</summary>
		public bool AllowSort { get; set; } = true;

		/// <summary>Columns may be moved.</summary>
		public bool AllowColumnMoving { get; set; } = true;

		/// <summary>Columns may be resized.</summary>
		public bool AllowColumnResizing { get; set; } = true;
	}
}
