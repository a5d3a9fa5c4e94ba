// Stands in for DevExpress XtraGrid (GridBand).
namespace DevExpress.XtraGrid.Views.BandedGrid
{
	using System.Collections.ObjectModel;

	/// <summary>A header over a group of columns (the stand-in shows the band caption above each of its column captions).</summary>
	public class GridBand
	{
		/// <summary>Name.</summary>
		public string Name { get; set; }

		/// <summary>Header text.</summary>
		public string Caption { get; set; }

		/// <summary>Width in pixels.</summary>
		public int Width { get; set; }

		/// <summary>The columns under the band.</summary>
		public Collection<BandedGridColumn> Columns { get; } = new Collection<BandedGridColumn>();
	}
}
