// Stands in for DevExpress XtraGrid (CustomColumnDisplayTextEventArgs).
namespace DevExpress.XtraGrid.Views.Base
{
	using System;
	using DevExpress.XtraGrid.Columns;

	/// <summary>Handles a request for a cell's display text.</summary>
	public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);

	/// <summary>A cell's value and the text shown for it, which the handler may change.</summary>
	public class CustomColumnDisplayTextEventArgs : EventArgs
	{
		/// <summary>A cell of <paramref name="column"/>.</summary>
		public CustomColumnDisplayTextEventArgs(GridColumn column, object value, string displayText)
		{
			Column = column;
			Value = value;
			DisplayText = displayText;
		}

		/// <summary>The column.</summary>
		public GridColumn Column { get; private set; }

		/// <summary>The cell value.</summary>
		public object Value { get; private set; }

		/// <summary>The text shown.</summary>
		public string DisplayText { get; set; }
	}
}
