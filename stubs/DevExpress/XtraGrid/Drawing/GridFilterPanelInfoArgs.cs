// Stands in for DevExpress XtraGrid (GridFilterPanelInfoArgs).
namespace DevExpress.XtraGrid.Drawing
{
	using System.Drawing;
	using DevExpress.Utils.Drawing;

	/// <summary>The filter panel about to be painted; the handler may change its text.</summary>
	public class GridFilterPanelInfoArgs : ObjectInfoArgs
	{
		/// <summary>The filter text shown.</summary>
		public string DisplayText { get; set; }

		/// <summary>Where the text is drawn.</summary>
		public Rectangle TextBounds { get; set; }

		/// <summary>The recent-filters button.</summary>
		public ObjectInfoArgs MRUButtonInfo { get; } = new ObjectInfoArgs();
	}
}
