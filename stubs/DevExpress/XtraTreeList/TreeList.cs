// Stands in for DevExpress XtraTreeList (TreeList).
namespace DevExpress.XtraTreeList
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Windows.Forms;
	using DevExpress.Utils;
	using DevExpress.XtraEditors.Controls;
	using DevExpress.XtraTreeList.Columns;
	using DevExpress.XtraTreeList.Nodes;

	/// <summary>A tree of nodes with column values, drawn by a WinForms TreeView showing the first visible column.</summary>
	public class TreeList : Control, System.ComponentModel.ISupportInitialize
	{
		#region Fields

		private readonly TreeView _view = new TreeView();
		private readonly TreeListColumnCollection _columns;
		private readonly TreeListNodes _nodes;
		private TreeListNode _focusedNode;
		private int _nextId;
		private int _updateCount;
		private bool _syncing;

		#endregion

		/// <summary>An empty tree list.</summary>
		public TreeList()
		{
			_columns = new TreeListColumnCollection(this);
			_nodes = new TreeListNodes(this);
			_view.Dock = DockStyle.Fill;
			_view.HideSelection = false;
			_view.FullRowSelect = true;
			_view.DrawMode = TreeViewDrawMode.OwnerDrawText;
			_view.BeforeExpand += OnViewBeforeExpand;
			_view.AfterExpand += (s, e) => OnViewExpandedChanged(e.Node, true);
			_view.AfterCollapse += (s, e) => OnViewExpandedChanged(e.Node, false);
			_view.AfterSelect += (s, e) => { if (!_syncing) FocusedNode = e.Node == null ? null : (TreeListNode)e.Node.Tag; };
			_view.DrawNode += OnViewDrawNode;
			_view.NodeMouseDoubleClick += (s, e) => OnDoubleClick(EventArgs.Empty);
			_view.MouseDown += (s, e) => OnMouseDown(e);
			_view.MouseUp += (s, e) => OnMouseUp(e);
			_view.KeyDown += (s, e) => OnKeyDown(e);
			Controls.Add(_view);
		}

		#region Properties

		/// <summary>The columns.</summary>
		public TreeListColumnCollection Columns { get { return _columns; } }

		/// <summary>The root nodes.</summary>
		public TreeListNodes Nodes { get { return _nodes; } }

		/// <summary>The focused node, or null.</summary>
		public TreeListNode FocusedNode
		{
			get { return _focusedNode; }
			set
			{
				if (_focusedNode == value)
					return;
				TreeListNode old = _focusedNode;
				_focusedNode = value;
				_syncing = true;
				try
				{
					_view.SelectedNode = value == null ? null : value.ViewNode;
				}
				finally
				{
					_syncing = false;
				}
				Invalidate(true);
				OnFocusedNodeChanged(new FocusedNodeChangedEventArgs(old, value));
				OnAfterFocusNode(new NodeEventArgs(value));
			}
		}

		/// <summary>What the tree list shows.</summary>
		public TreeListOptionsView OptionsView { get; } = new TreeListOptionsView();

		/// <summary>How it behaves.</summary>
		public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();

		/// <summary>How nodes are selected.</summary>
		public TreeListOptionsSelection OptionsSelection { get; } = new TreeListOptionsSelection();

		/// <summary>Which menus are offered.</summary>
		public TreeListOptionsMenu OptionsMenu { get; } = new TreeListOptionsMenu();

		/// <summary>Images of the nodes (ImageIndex, SelectImageIndex).</summary>
		public object SelectImageList
		{
			get { return _view.ImageList; }
			// Anything other than a WinForms ImageList is stored as null in this stub, unlike
			// DevExpress, which also accepts its own image collections here.
			set { _view.ImageList = value as ImageList; }
		}

		/// <summary>Border style.</summary>
		public BorderStyles BorderStyle
		{
			// This stub has only two border styles: every value other than NoBorder becomes a
			// single line and reads back as Simple, unlike DevExpress, which keeps each
			// BorderStyles value.
			get { return _view.BorderStyle == System.Windows.Forms.BorderStyle.None ? BorderStyles.NoBorder : BorderStyles.Simple; }
			set { _view.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
		}

		/// <summary>Index, among the visible nodes, of the top node shown.</summary>
		public int TopVisibleNodeIndex
		{
			get
			{
				List<TreeNode> visible = VisibleViewNodes();
				return Math.Max(0, visible.IndexOf(_view.TopNode));
			}
			set
			{
				List<TreeNode> visible = VisibleViewNodes();
				if (value >= 0 && value < visible.Count)
					_view.TopNode = visible[value];
			}
		}

		/// <summary>Appearance of the parts.</summary>
		public AppearanceObject Appearance { get; } = new AppearanceObject();

		#endregion

		#region Events

		/// <summary>Raised when the focused node changes.</summary>
		public event FocusedNodeChangedEventHandler FocusedNodeChanged;

		/// <summary>Raised after a node got focus.</summary>
		public event NodeEventHandler AfterFocusNode;

		/// <summary>Raised before a node expands; may keep it collapsed.</summary>
		public event BeforeExpandEventHandler BeforeExpand;

		/// <summary>Raised before a node cell is painted.</summary>
		public event CustomDrawNodeCellEventHandler CustomDrawNodeCell;

		/// <summary>Raised when a node is created, to let the handler supply its own node class.</summary>
		public event CreateCustomNodeEventHandler CreateCustomNode;

		#endregion

		#region Nodes

		/// <summary>Adds a node below <paramref name="parentNode"/> (null: a root node). <paramref name="nodeData"/> is an object[] of cell values, or null.</summary>
		public TreeListNode AppendNode(object nodeData, TreeListNode parentNode)
		{
			TreeListNodes owner = parentNode == null ? _nodes : parentNode.Nodes;
			TreeListNode node = CreateNode(_nextId++, owner);
			object[] values = nodeData as object[];
			if (values != null)
				for (int i = 0; i < values.Length; i++)
					node.SetValue(i, values[i]);
			owner.Add(node);
			return node;
		}

		/// <summary>Adds a node below the node with id <paramref name="parentNodeId"/> (-1: a root node).</summary>
		public TreeListNode AppendNode(object nodeData, int parentNodeId)
		{
			return AppendNode(nodeData, FindNodeByID(parentNodeId));
		}

		/// <summary>Creates a node: CreateCustomNode's node, or a plain one.</summary>
		protected virtual TreeListNode CreateNode(int nodeId, TreeListNodes owner)
		{
			CreateCustomNodeEventArgs e = new CreateCustomNodeEventArgs(nodeId, owner);
			if (CreateCustomNode != null)
				CreateCustomNode(this, e);
			return e.Node ?? new TreeListNode(nodeId, owner);
		}

		/// <summary>The node with <paramref name="id"/>, or null.</summary>
		private TreeListNode FindNodeByID(int id)
		{
			foreach (TreeListNode node in AllNodes(_nodes))
				if (node.Id == id)
					return node;
			return null;
		}

		/// <summary>Focuses <paramref name="node"/>, expanding its parents.</summary>
		public void SetFocusedNode(TreeListNode node)
		{
			for (TreeListNode parent = node == null ? null : node.ParentNode; parent != null; parent = parent.ParentNode)
				parent.Expanded = true;
			FocusedNode = node;
		}

		/// <summary>Holds back repainting while nodes are added.</summary>
		public void BeginUnboundLoad()
		{
			BeginUpdate();
		}

		/// <summary>Ends <see cref="BeginUnboundLoad"/>.</summary>
		public void EndUnboundLoad()
		{
			EndUpdate();
		}

		/// <summary>Begins initialisation: holds back updates.</summary>
		public void BeginInit()
		{
			BeginUpdate();
		}

		/// <summary>Ends initialisation.</summary>
		public void EndInit()
		{
			EndUpdate();
		}

		/// <summary>Holds back repainting.</summary>
		public void BeginUpdate()
		{
			if (_updateCount++ == 0)
				_view.BeginUpdate();
		}

		/// <summary>Ends <see cref="BeginUpdate"/>.</summary>
		public void EndUpdate()
		{
			if (_updateCount > 0 && --_updateCount == 0)
			{
				_view.EndUpdate();
				ApplySort();
			}
		}

		#endregion

		#region Called by nodes and columns

		internal void OnNodeAdded(TreeListNode node)
		{
			if (node.ParentNode != null && node.ParentNode.ViewNode == null)
				return;
			TreeNode viewNode = new TreeNode(GetNodeText(node));
			viewNode.Tag = node;
			// An image index of -1 is raised to 0 here, so when an image list is set such a node
			// shows the first image; DevExpress shows no image for -1.
			viewNode.ImageIndex = Math.Max(0, node.ImageIndex);
			viewNode.SelectedImageIndex = Math.Max(0, node.SelectImageIndex);
			node.ViewNode = viewNode;
			TreeNodeCollection target = node.ParentNode == null ? _view.Nodes : node.ParentNode.ViewNode.Nodes;
			target.Add(viewNode);
			foreach (TreeListNode child in node.Nodes)
				OnNodeAdded(child);
			if (node.Expanded)
				viewNode.Expand();
			if (_updateCount == 0)
				ApplySort();
		}

		internal void OnNodeRemoved(TreeListNode node)
		{
			bool hadFocus = _focusedNode != null && (_focusedNode == node || _focusedNode.HasAsParent(node));
			if (node.ViewNode != null)
				node.ViewNode.Remove();
			if (hadFocus)
				FocusedNode = _view.SelectedNode == null ? null : (TreeListNode)_view.SelectedNode.Tag;
		}

		internal void RefreshNode(TreeListNode node)
		{
			if (node.ViewNode == null)
				return;
			string text = GetNodeText(node);
			if (node.ViewNode.Text != text)
				node.ViewNode.Text = text;
			node.ViewNode.ImageIndex = Math.Max(0, node.ImageIndex);
			node.ViewNode.SelectedImageIndex = Math.Max(0, node.SelectImageIndex);
		}

		internal void RefreshNodes()
		{
			foreach (TreeListNode node in AllNodes(_nodes))
				RefreshNode(node);
			ApplySort();
		}

		internal void SetExpanded(TreeListNode node, bool expanded)
		{
			if (node.ViewNode == null)
			{
				node.SetExpandedState(expanded);
				return;
			}
			if (expanded)
				node.ViewNode.Expand();
			else
				node.ViewNode.Collapse();
		}

		#endregion

		#region View handlers

		private void OnViewBeforeExpand(object sender, TreeViewCancelEventArgs e)
		{
			TreeListNode node = (TreeListNode)e.Node.Tag;
			BeforeExpandEventArgs args = new BeforeExpandEventArgs(node);
			if (BeforeExpand != null)
				BeforeExpand(this, args);
			e.Cancel = !args.CanExpand;
		}

		private void OnViewExpandedChanged(TreeNode viewNode, bool expanded)
		{
			((TreeListNode)viewNode.Tag).SetExpandedState(expanded);
		}

		private void OnViewDrawNode(object sender, DrawTreeNodeEventArgs e)
		{
			TreeListNode node = e.Node.Tag as TreeListNode;
			TreeListColumn column = DisplayColumn();
			if (node == null || e.Bounds.IsEmpty)
			{
				e.DrawDefault = true;
				return;
			}
			bool focused = (e.State & TreeNodeStates.Selected) != 0 && OptionsSelection.EnableAppearanceFocusedRow;
			AppearanceObject appearance = new AppearanceObject();
			appearance.Font = _view.Font;
			appearance.ForeColor = focused ? SystemColors.HighlightText : _view.ForeColor;
			appearance.BackColor = focused ? SystemColors.Highlight : _view.BackColor;
			// CustomDrawNodeCell is raised once per node, only for the display column, with
			// colours taken from the TreeView rather than from the column or tree list
			// appearances, unlike DevExpress, which raises it for each visible cell.
			CustomDrawNodeCellEventArgs args = new CustomDrawNodeCellEventArgs(e.Graphics, e.Bounds, appearance, node, column, e.Node.Text);
			if (CustomDrawNodeCell != null)
				CustomDrawNodeCell(this, args);
			if (args.Handled)
				return;
			Font font = args.Appearance.Font ?? _view.Font;
			Size size = TextRenderer.MeasureText(args.CellText ?? string.Empty, font);
			Rectangle bounds = new Rectangle(e.Bounds.X, e.Bounds.Y, Math.Max(e.Bounds.Width, size.Width + 2), e.Bounds.Height);
			using (Brush brush = new SolidBrush(args.Appearance.BackColor))
				e.Graphics.FillRectangle(brush, bounds);
			TextRenderer.DrawText(e.Graphics, args.CellText, font, bounds, args.Appearance.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
		}

		#endregion

		#region Helpers

		/// <summary>
		/// Only the visible column with the lowest VisibleIndex (else the first column) is shown,
		/// as the node's text; DevExpress draws a cell for every visible column.
		/// </summary>
		private TreeListColumn DisplayColumn()
		{
			TreeListColumn shown = null;
			foreach (TreeListColumn column in _columns)
				if (column.VisibleIndex >= 0 && (shown == null || column.VisibleIndex < shown.VisibleIndex))
					shown = column;
			return shown ?? (_columns.Count > 0 ? _columns[0] : null);
		}

		private string GetNodeText(TreeListNode node)
		{
			TreeListColumn column = DisplayColumn();
			return node.GetDisplayText(column == null ? (object)0 : column);
		}

		/// <summary>
		/// Only the last column with a sort order counts, and nodes are compared by display text
		/// ignoring case, so 10 sorts before 9; DevExpress can sort by several columns and compares
		/// values by their type.
		/// </summary>
		private void ApplySort()
		{
			TreeListColumn sortColumn = null;
			foreach (TreeListColumn column in _columns)
				if (column.SortOrder != SortOrder.None)
					sortColumn = column;
			if (sortColumn == null)
				return;
			TreeListColumn key = sortColumn;
			int direction = sortColumn.SortOrder == SortOrder.Descending ? -1 : 1;
			_syncing = true;
			try
			{
				_view.TreeViewNodeSorter = new NodeComparer((a, b) => direction * string.Compare(((TreeListNode)a.Tag).GetDisplayText(key), ((TreeListNode)b.Tag).GetDisplayText(key), StringComparison.CurrentCultureIgnoreCase));
			}
			finally
			{
				_syncing = false;
			}
		}

		private List<TreeNode> VisibleViewNodes()
		{
			List<TreeNode> visible = new List<TreeNode>();
			for (TreeNode node = _view.Nodes.Count > 0 ? _view.Nodes[0] : null; node != null; node = node.NextVisibleNode)
				visible.Add(node);
			return visible;
		}

		private static IEnumerable<TreeListNode> AllNodes(TreeListNodes nodes)
		{
			foreach (TreeListNode node in nodes)
			{
				yield return node;
				foreach (TreeListNode child in AllNodes(node.Nodes))
					yield return child;
			}
		}

		/// <summary>Raises FocusedNodeChanged.</summary>
		protected virtual void OnFocusedNodeChanged(FocusedNodeChangedEventArgs e)
		{
			if (FocusedNodeChanged != null)
				FocusedNodeChanged(this, e);
		}

		/// <summary>Raises AfterFocusNode.</summary>
		protected virtual void OnAfterFocusNode(NodeEventArgs e)
		{
			if (AfterFocusNode != null)
				AfterFocusNode(this, e);
		}

		private sealed class NodeComparer : IComparer
		{
			private readonly Comparison<TreeNode> _comparison;

			public NodeComparer(Comparison<TreeNode> comparison)
			{
				_comparison = comparison;
			}

			public int Compare(object x, object y)
			{
				return _comparison((TreeNode)x, (TreeNode)y);
			}
		}

		#endregion
	}
}
