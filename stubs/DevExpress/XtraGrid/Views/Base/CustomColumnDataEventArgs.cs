// Stands in for DevExpress XtraGrid (CustomColumnDataEventArgs).
namespace DevExpress.XtraGrid.Views.Base
{
	using System;
	using DevExpress.XtraGrid.Columns;

	/// <summary>Handles a request for, or a change of, an unbound cell value.</summary>
	public delegate void CustomColumnDataEventHandler(object sender, CustomColumnDataEventArgs e);

	/// <summary>An unbound cell: the handler fills Value when IsGetData, or stores it when IsSetData.</summary>
	public class CustomColumnDataEventArgs : EventArgs
	{
		/// <summary>An unbound cell of <paramref name="column"/> in row <paramref name="rowHandle"/>.</summary>
		public CustomColumnDataEventArgs(GridColumn column, int rowHandle, object row, object value, bool isGetData)
		{
			Column = column;
			RowHandle = rowHandle;
			Row = row;
			Value = value;
			IsGetData = isGetData;
		}

		/// <summary>The column.</summary>
		public GridColumn Column { get; private set; }

		/// <summary>Handle of the row in the view.</summary>
		public int RowHandle { get; private set; }

		/// <summary>The data source row.</summary>
		public object Row { get; private set; }

		/// <summary>The value.</summary>
		public object Value { get; set; }

		/// <summary>The view asks for the value.</summary>
		public bool IsGetData { get; private set; }
	}
}
