// Stands in for DevExpress XtraGrid (GridOptionsBehavior).
namespace DevExpress.XtraGrid.Views.Grid
{
	/// <summary>How a grid view behaves.</summary>
	public class GridOptionsBehavior
	{
		/// <summary>Cells may be edited.</summary>
		public bool Editable { get; set; } = true;

		/// <summary>The data may not be changed.</summary>
		public bool ReadOnly { get; set; }
	}
}
