// Stands in for DevExpress XtraGrid (GridHitTest).
namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
	/// <summary>The part of a grid a point lies on.</summary>
	public enum GridHitTest
	{
		/// <summary>Nothing.</summary>
		None,
		/// <summary>A row cell.</summary>
		RowCell,
		/// <summary>A column header.</summary>
		Column,
		/// <summary>The row indicator.</summary>
		RowIndicator,
		/// <summary>The empty area below the rows.</summary>
		EmptyRow
	}
}
