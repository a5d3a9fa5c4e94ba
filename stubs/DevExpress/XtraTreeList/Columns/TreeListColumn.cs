// Stands in for DevExpress XtraTreeList (TreeListColumn).
namespace DevExpress.XtraTreeList.Columns
{
	using System.ComponentModel;
	using System.Windows.Forms;
	using DevExpress.Utils;
	using DevExpress.XtraTreeList.Data;

	/// <summary>A column of a tree list; its index is where nodes keep its values.</summary>
	public class TreeListColumn : Component
	{
		private int _visibleIndex = -1;
		private SortOrder _sortOrder;

		/// <summary>The tree list.</summary>
		public TreeList TreeList { get; internal set; }

		/// <summary>Name.</summary>
		public string Name { get; set; }

		/// <summary>Header text.</summary>
		public string Caption { get; set; }

		/// <summary>The field shown.</summary>
		public string FieldName { get; set; }

		/// <summary>Position among the visible columns; -1 hides the column.</summary>
		public int VisibleIndex { get { return _visibleIndex; } set { _visibleIndex = value; Changed(); } }

		/// <summary>Whether the column shows.</summary>
		public bool Visible { get { return _visibleIndex >= 0; } set { if (value != Visible) VisibleIndex = value ? 0 : -1; } }

		/// <summary>Width in pixels.</summary>
		public int Width { get; set; } = 75;

		/// <summary>Smallest width.</summary>
		public int MinWidth { get; set; }

		/// <summary>Value type.</summary>
		public UnboundColumnType UnboundType { get; set; }

		/// <summary>Sort order of the nodes by this column.</summary>
		public SortOrder SortOrder { get { return _sortOrder; } set { _sortOrder = value; Changed(); } }

		/// <summary>Position in the column collection.</summary>
		internal int AbsoluteIndex { get { return TreeList == null ? -1 : TreeList.Columns.IndexOf(this); } }

		/// <summary>Cell appearance.</summary>
		public AppearanceObject AppearanceCell { get; } = new AppearanceObject();

		/// <summary>Header appearance.</summary>
		public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();

		/// <summary>User options.</summary>
		public TreeListOptionsColumn OptionsColumn { get; } = new TreeListOptionsColumn();

		private void Changed()
		{
			if (TreeList != null)
				TreeList.RefreshNodes();
		}
	}
}
