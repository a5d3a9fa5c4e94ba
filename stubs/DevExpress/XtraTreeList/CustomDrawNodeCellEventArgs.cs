// Stands in for DevExpress XtraTreeList (CustomDrawNodeCellEventArgs).
namespace DevExpress.XtraTreeList
{
	using System;
	using System.Drawing;
	using DevExpress.Utils;
	using DevExpress.XtraTreeList.Columns;
	using DevExpress.XtraTreeList.Nodes;

	/// <summary>Handles the painting of a node cell.</summary>
	public delegate void CustomDrawNodeCellEventHandler(object sender, CustomDrawNodeCellEventArgs e);

	/// <summary>A node cell about to be painted; the handler may change its appearance and text, or paint it itself.</summary>
	public class CustomDrawNodeCellEventArgs : EventArgs
	{
		/// <summary>The cell of <paramref name="column"/> in <paramref name="node"/>.</summary>
		public CustomDrawNodeCellEventArgs(Graphics graphics, Rectangle bounds, AppearanceObject appearance, TreeListNode node, TreeListColumn column, string cellText)
		{
			Graphics = graphics;
			Bounds = bounds;
			Appearance = appearance;
			Node = node;
			Column = column;
			CellText = cellText;
		}

		/// <summary>The graphics to paint on.</summary>
		public Graphics Graphics { get; private set; }

		/// <summary>The cell's bounds.</summary>
		public Rectangle Bounds { get; private set; }

		/// <summary>The cell's appearance.</summary>
		public AppearanceObject Appearance { get; private set; }

		/// <summary>The node.</summary>
		public TreeListNode Node { get; private set; }

		/// <summary>The column.</summary>
		public TreeListColumn Column { get; private set; }

		/// <summary>The text shown.</summary>
		public string CellText { get; set; }

		/// <summary>The handler painted the cell.</summary>
		public bool Handled { get; set; }
	}
}
