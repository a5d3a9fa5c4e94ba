// Stands in for DevExpress XtraTreeList (TreeListNode).
namespace DevExpress.XtraTreeList.Nodes
{
	using System.Collections.Generic;
	using System.Windows.Forms;
	using DevExpress.XtraTreeList.Columns;

	/// <summary>A node of a tree list: its cell values (one per column), children and state.</summary>
	public class TreeListNode
	{
		private readonly Dictionary<int, object> _values = new Dictionary<int, object>();
		private readonly TreeListNodes _nodes;
		private int _imageIndex = -1;
		private int _selectImageIndex = -1;
		private bool _expanded;

		/// <summary>Node <paramref name="id"/> among <paramref name="owner"/>.</summary>
		public TreeListNode(int id, TreeListNodes owner)
		{
			Id = id;
			Owner = owner;
			_nodes = new TreeListNodes(owner == null ? null : owner.TreeList, this);
		}

		/// <summary>The node's id.</summary>
		public int Id { get; private set; }

		/// <summary>The collection holding the node.</summary>
		public TreeListNodes Owner { get; internal set; }

		/// <summary>The tree list.</summary>
		public TreeList TreeList { get { return Owner == null ? null : Owner.TreeList; } }

		/// <summary>The parent, or null for a root node.</summary>
		public TreeListNode ParentNode { get { return Owner == null ? null : Owner.ParentNode; } }

		/// <summary>The child nodes.</summary>
		public TreeListNodes Nodes { get { return _nodes; } }

		/// <summary>Free data.</summary>
		public object Tag { get; set; }

		/// <summary>Image shown when not focused.</summary>
		public int ImageIndex { get { return _imageIndex; } set { _imageIndex = value; Refresh(); } }

		/// <summary>Image shown when focused.</summary>
		public int SelectImageIndex { get { return _selectImageIndex; } set { _selectImageIndex = value; Refresh(); } }

		/// <summary>Whether the children show.</summary>
		public bool Expanded
		{
			get { return _expanded; }
			set
			{
				if (_expanded == value)
					return;
				if (TreeList != null)
					TreeList.SetExpanded(this, value);
				else
					_expanded = value;
			}
		}

		/// <summary>Whether the node is focused.</summary>
		public bool Focused { get { return TreeList != null && TreeList.FocusedNode == this; } }

		/// <summary>Whether checked.</summary>
		public bool Checked { get; set; }

		/// <summary>The value of a cell: by column, column index or field name.</summary>
		public object GetValue(object column)
		{
			object value;
			return _values.TryGetValue(ColumnIndex(column), out value) ? value : null;
		}

		/// <summary>Sets the value of a cell: by column, column index or field name.</summary>
		public void SetValue(object column, object value)
		{
			_values[ColumnIndex(column)] = value;
			Refresh();
		}

		/// <summary>The text of a cell.</summary>
		public string GetDisplayText(object column)
		{
			object value = GetValue(column);
			return value == null ? string.Empty : value.ToString();
		}

		/// <summary>Whether <paramref name="node"/> lies below this node.</summary>
		public bool HasAsParent(TreeListNode node)
		{
			for (TreeListNode parent = ParentNode; parent != null; parent = parent.ParentNode)
				if (parent == node)
					return true;
			return false;
		}

		internal void SetExpandedState(bool expanded)
		{
			_expanded = expanded;
		}

		/// <summary>The tree view node showing this node.</summary>
		internal TreeNode ViewNode { get; set; }

		private int ColumnIndex(object column)
		{
			TreeListColumn treeListColumn = column as TreeListColumn;
			if (treeListColumn != null)
				return treeListColumn.AbsoluteIndex;
			string field = column as string;
			if (field != null)
			{
				treeListColumn = TreeList == null ? null : TreeList.Columns[field];
				return treeListColumn == null ? -1 - field.GetHashCode() : treeListColumn.AbsoluteIndex;
			}
			return System.Convert.ToInt32(column);
		}

		private void Refresh()
		{
			if (TreeList != null)
				TreeList.RefreshNode(this);
		}
	}
}
