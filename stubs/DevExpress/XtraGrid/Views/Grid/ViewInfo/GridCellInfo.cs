// Stands in for DevExpress XtraGrid (GridCellInfo).
namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
	using System.Drawing;
	using DevExpress.XtraEditors.ViewInfo;
	using DevExpress.XtraGrid.Columns;

	/// <summary>A grid cell as painted: its bounds and the editor painting it.</summary>
	public class GridCellInfo
	{
		/// <summary>The cell of <paramref name="column"/> in <paramref name="rowHandle"/>.</summary>
		public GridCellInfo(GridColumn column, int rowHandle, Rectangle bounds, BaseEditViewInfo viewInfo)
		{
			Column = column;
			RowHandle = rowHandle;
			Bounds = bounds;
			ViewInfo = viewInfo;
		}

		/// <summary>The column.</summary>
		public GridColumn Column { get; private set; }

		/// <summary>The row.</summary>
		public int RowHandle { get; private set; }

		/// <summary>The bounds.</summary>
		public Rectangle Bounds { get; private set; }

		/// <summary>The editor painting.</summary>
		public BaseEditViewInfo ViewInfo { get; private set; }
	}
}
