// Stands in for DevExpress XtraGrid (GridOptionsView).
namespace DevExpress.XtraGrid.Views.Grid
{
	using DevExpress.XtraGrid.Views.Base;

	/// <summary>What a grid view shows.</summary>
	public class GridOptionsView
	{
		/// <summary>The group-by box shows.</summary>
		public bool ShowGroupPanel { get; set; } = true;

		/// <summary>The row indicator column shows.</summary>
		public bool ShowIndicator { get; set; } = true;

		/// <summary>Horizontal grid lines show.</summary>
		public bool ShowHorzLines { get; set; } = true;

		/// <summary>Vertical grid lines show.</summary>
		public bool ShowVertLines { get; set; } = true;

		/// <summary>The auto filter row shows.</summary>
		public bool ShowAutoFilterRow { get; set; }

		/// <summary>When the filter panel shows.</summary>
		public ShowFilterPanelMode ShowFilterPanelMode { get; set; }

		/// <summary>Columns fill the width of the grid.</summary>
		public bool ColumnAutoWidth { get; set; } = true;
	}
}
