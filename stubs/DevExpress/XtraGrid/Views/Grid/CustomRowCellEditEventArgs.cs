// Stands in for DevExpress XtraGrid (CustomRowCellEditEventArgs).
namespace DevExpress.XtraGrid.Views.Grid
{
	using System;
	using DevExpress.XtraEditors.Repository;
	using DevExpress.XtraGrid.Columns;

	/// <summary>Handles the choice of a cell's editor.</summary>
	public delegate void CustomRowCellEditEventHandler(object sender, CustomRowCellEditEventArgs e);

	/// <summary>A cell whose editor the handler may replace.</summary>
	public class CustomRowCellEditEventArgs : EventArgs
	{
		/// <summary>The cell of <paramref name="column"/> in <paramref name="rowHandle"/>, edited by <paramref name="repositoryItem"/>.</summary>
		public CustomRowCellEditEventArgs(int rowHandle, GridColumn column, RepositoryItem repositoryItem)
		{
			RowHandle = rowHandle;
			Column = column;
			RepositoryItem = repositoryItem;
		}

		/// <summary>The row.</summary>
		public int RowHandle { get; private set; }

		/// <summary>The column.</summary>
		public GridColumn Column { get; private set; }

		/// <summary>The editor.</summary>
		public RepositoryItem RepositoryItem { get; set; }
	}
}
