// Stands in for DevExpress XtraGrid (GridHitInfo).
namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
	using System.Drawing;
	using DevExpress.XtraGrid.Columns;

	/// <summary>What lies at a point of a grid.</summary>
	public class GridHitInfo
	{
		/// <summary>Nothing, at <paramref name="hitPoint"/>.</summary>
		public GridHitInfo(Point hitPoint)
		{
			HitPoint = hitPoint;
			RowHandle = GridControl.InvalidRowHandle;
		}

		/// <summary>The point.</summary>
		public Point HitPoint { get; private set; }

		/// <summary>The part.</summary>
		public GridHitTest HitTest { get; set; }

		/// <summary>The row, or InvalidRowHandle.</summary>
		public int RowHandle { get; set; }

		/// <summary>The column, or null.</summary>
		public GridColumn Column { get; set; }

		/// <summary>The point lies on a row.</summary>
		public bool InRow { get { return RowHandle >= 0; } }

		/// <summary>The point lies on a cell.</summary>
		public bool InRowCell { get { return HitTest == GridHitTest.RowCell; } }

		/// <summary>The point lies on a column header.</summary>
		public bool InColumn { get { return HitTest == GridHitTest.Column; } }

		/// <summary>The point lies on a column header.</summary>
		public bool InColumnPanel { get { return HitTest == GridHitTest.Column; } }

		/// <summary>The point lies on a data row.</summary>
		public bool InDataRow { get { return RowHandle >= 0; } }
	}
}
