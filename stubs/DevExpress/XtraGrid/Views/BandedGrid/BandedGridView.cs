// Stands in for DevExpress XtraGrid (BandedGridView).
namespace DevExpress.XtraGrid.Views.BandedGrid
{
	using DevExpress.XtraGrid.Views.Grid;

	/// <summary>A grid view whose columns sit under bands.</summary>
	public class BandedGridView : GridView
	{
		/// <summary>The bands.</summary>
		public GridBandCollection Bands { get; } = new GridBandCollection();
	}
}
