// Stands in for DevExpress XtraGrid (PopupMenuShowingEventArgs).
namespace DevExpress.XtraGrid.Views.Grid
{
	using System.Drawing;
	using DevExpress.Utils.Menu;
	using DevExpress.XtraGrid.Columns;

	/// <summary>Handles a grid menu about to show.</summary>
	public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

	/// <summary>A grid menu about to show.</summary>
	public class PopupMenuShowingEventArgs : GridMenuEventArgs
	{
		/// <summary>A menu of <paramref name="menuType"/> at <paramref name="point"/>.</summary>
		public PopupMenuShowingEventArgs(GridMenuType menuType, DXPopupMenu menu, Point point, GridColumn column, int rowHandle)
			: base(menuType, menu, point, column, rowHandle)
		{
		}
	}
}
