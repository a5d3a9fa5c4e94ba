// Stands in for DevExpress XtraGrid (GridMenuType).
namespace DevExpress.XtraGrid.Views.Grid
{
	/// <summary>Which part of a grid a menu is for.</summary>
	public enum GridMenuType
	{
		/// <summary>A column header.</summary>
		Column,
		/// <summary>A row.</summary>
		Row,
		/// <summary>The footer.</summary>
		Summary,
		/// <summary>The group panel.</summary>
		Group,
		/// <summary>No element.</summary>
		User
	}
}
