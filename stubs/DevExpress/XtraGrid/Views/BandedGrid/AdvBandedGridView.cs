// Stands in for DevExpress XtraGrid (AdvBandedGridView).
namespace DevExpress.XtraGrid.Views.BandedGrid
{
	/// <summary>A banded view whose columns may span rows (shown as one row here).</summary>
	public class AdvBandedGridView : BandedGridView
	{
	}
}
