// Stands in for DevExpress XtraGrid (GridBand).
namespace DevExpress.XtraGrid.Views.BandedGrid
{
	using System.Collections.ObjectModel;
	using DevExpress.Utils;

	/// <summary>A header over a group of columns (the stand-in shows the band caption before each column caption).</summary>
	public class GridBand
	{
		/// <summary>An empty band.</summary>
		public GridBand()
		{
			Columns = new BandColumns(this);
		}

		/// <summary>Name.</summary>
		public string Name { get; set; }

		/// <summary>Header text.</summary>
		public string Caption { get; set; }

		/// <summary>Width in pixels.</summary>
		public int Width { get; set; }

		/// <summary>Whether it shows.</summary>
		public bool Visible { get; set; } = true;

		/// <summary>Header appearance.</summary>
		public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();

		/// <summary>The columns under the band.</summary>
		public Collection<BandedGridColumn> Columns { get; private set; }

		private sealed class BandColumns : Collection<BandedGridColumn>
		{
			private readonly GridBand _band;

			public BandColumns(GridBand band)
			{
				_band = band;
			}

			protected override void InsertItem(int index, BandedGridColumn item)
			{
				base.InsertItem(index, item);
				item.OwnerBand = _band;
			}
		}
	}
}
