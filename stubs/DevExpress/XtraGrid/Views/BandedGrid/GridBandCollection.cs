// Stands in for DevExpress XtraGrid (GridBandCollection).
namespace DevExpress.XtraGrid.Views.BandedGrid
{
	using System.Collections.ObjectModel;

	/// <summary>The bands of a banded view.</summary>
	public class GridBandCollection : Collection<GridBand>
	{
		/// <summary>Adds bands.</summary>
		public void AddRange(GridBand[] bands)
		{
			foreach (GridBand band in bands)
				Add(band);
		}
	}
}
