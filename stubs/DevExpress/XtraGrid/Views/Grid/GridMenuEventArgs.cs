// Stands in for DevExpress XtraGrid (GridMenuEventArgs).
namespace DevExpress.XtraGrid.Views.Grid
{
	using System;
	using System.Drawing;
	using DevExpress.Utils.Menu;
	using DevExpress.XtraGrid.Columns;

	/// <summary>Handles a grid menu about to show.</summary>
	public delegate void GridMenuEventHandler(object sender, GridMenuEventArgs e);

	/// <summary>A grid menu about to show; the handler may change its items or cancel it.</summary>
	public class GridMenuEventArgs : EventArgs
	{
		/// <summary>A menu of <paramref name="menuType"/> at <paramref name="point"/>.</summary>
		public GridMenuEventArgs(GridMenuType menuType, DXPopupMenu menu, Point point, GridColumn column, int rowHandle)
		{
			MenuType = menuType;
			Menu = menu;
			Point = point;
			Column = column;
			RowHandle = rowHandle;
			Allow = true;
		}

		/// <summary>The part clicked.</summary>
		public GridMenuType MenuType { get; private set; }

		/// <summary>The menu; the handler may set one for rows.</summary>
		public DXPopupMenu Menu { get; set; }

		/// <summary>Where it shows, in grid coordinates.</summary>
		public Point Point { get; private set; }

		/// <summary>The column clicked, or null.</summary>
		public GridColumn Column { get; private set; }

		/// <summary>The row clicked.</summary>
		public int RowHandle { get; private set; }

		/// <summary>Whether the menu shows.</summary>
		public bool Allow { get; set; }
	}
}
