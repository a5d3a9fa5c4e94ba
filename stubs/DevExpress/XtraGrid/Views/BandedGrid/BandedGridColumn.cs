// Stands in for DevExpress XtraGrid (BandedGridColumn).
namespace DevExpress.XtraGrid.Views.BandedGrid
{
	using DevExpress.XtraGrid.Columns;

	/// <summary>A column that sits under a band.</summary>
	public class BandedGridColumn : GridColumn
	{
	}
}
