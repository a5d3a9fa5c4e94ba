// Stands in for DevExpress XtraGrid (RowCellCustomDrawEventArgs).
namespace DevExpress.XtraGrid.Views.Base
{
	using System;
	using System.Drawing;
	using DevExpress.Utils;
	using DevExpress.Utils.Drawing;
	using DevExpress.XtraGrid.Columns;

	/// <summary>Handles the painting of a cell.</summary>
	public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);

	/// <summary>A cell about to be painted; set Handled when the handler painted it.</summary>
	public class RowCellCustomDrawEventArgs : EventArgs
	{
		/// <summary>A cell of <paramref name="column"/> in row <paramref name="rowHandle"/>.</summary>
		public RowCellCustomDrawEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, int rowHandle, GridColumn column, object cellValue, string displayText)
		{
			Cache = cache;
			Bounds = bounds;
			Appearance = appearance;
			RowHandle = rowHandle;
			Column = column;
			CellValue = cellValue;
			DisplayText = displayText;
		}

		/// <summary>The graphics to paint on.</summary>
		public GraphicsCache Cache { get; private set; }

		/// <summary>The graphics to paint on.</summary>
		public Graphics Graphics { get { return Cache.Graphics; } }

		/// <summary>The cell's bounds.</summary>
		public Rectangle Bounds { get; private set; }

		/// <summary>The cell's appearance, which the handler may change.</summary>
		public AppearanceObject Appearance { get; private set; }

		/// <summary>The row.</summary>
		public int RowHandle { get; private set; }

		/// <summary>The column.</summary>
		public GridColumn Column { get; private set; }

		/// <summary>The value.</summary>
		public object CellValue { get; private set; }

		/// <summary>The text shown, which the handler may change.</summary>
		public string DisplayText { get; set; }

		/// <summary>The cell as painted (a GridCellInfo).</summary>
		public object Cell { get; set; }

		/// <summary>The handler painted the cell.</summary>
		public bool Handled { get; set; }
	}
}
