// Stands in for DevExpress XtraGrid (CellValueChangedEventArgs).
namespace DevExpress.XtraGrid.Views.Base
{
	using System;
	using DevExpress.XtraGrid.Columns;

	/// <summary>Handles a changed cell value.</summary>
	public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

	/// <summary>The cell that changed and its new value.</summary>
	public class CellValueChangedEventArgs : EventArgs
	{
		/// <summary>The cell of <paramref name="column"/> in <paramref name="rowHandle"/> now holds <paramref name="value"/>.</summary>
		public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value)
		{
			RowHandle = rowHandle;
			Column = column;
			Value = value;
		}

		/// <summary>The row.</summary>
		public int RowHandle { get; private set; }

		/// <summary>The column.</summary>
		public GridColumn Column { get; private set; }

		/// <summary>The new value.</summary>
		public object Value { get; private set; }
	}
}
