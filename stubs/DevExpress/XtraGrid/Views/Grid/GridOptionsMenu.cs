// Stands in for DevExpress XtraGrid (GridOptionsMenu).
namespace DevExpress.XtraGrid.Views.Grid
{
	/// <summary>Which menus a grid view offers.</summary>
	public class GridOptionsMenu
	{
		/// <summary>The column header menu.</summary>
		public bool EnableColumnMenu { get; set; } = true;

		/// <summary>The footer menu.</summary>
		public bool EnableFooterMenu { get; set; } = true;
	}
}
