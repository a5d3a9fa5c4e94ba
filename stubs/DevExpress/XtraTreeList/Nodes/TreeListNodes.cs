// Stands in for DevExpress XtraTreeList (TreeListNodes).
namespace DevExpress.XtraTreeList.Nodes
{
	using System.Collections;
	using System.Collections.Generic;

	/// <summary>The child nodes of a node, or the root nodes of a tree list.</summary>
	public class TreeListNodes : IEnumerable
	{
		private readonly List<TreeListNode> _nodes = new List<TreeListNode>();

		/// <summary>The root nodes of <paramref name="treeList"/>.</summary>
		public TreeListNodes(TreeList treeList)
		{
			TreeList = treeList;
		}

		/// <summary>The child nodes of <paramref name="parentNode"/>.</summary>
		public TreeListNodes(TreeList treeList, TreeListNode parentNode)
		{
			TreeList = treeList;
			ParentNode = parentNode;
		}

		/// <summary>The tree list.</summary>
		public TreeList TreeList { get; private set; }

		/// <summary>The node owning these, or null for the roots.</summary>
		public TreeListNode ParentNode { get; private set; }

		/// <summary>Number of nodes.</summary>
		public int Count { get { return _nodes.Count; } }

		/// <summary>The node at <paramref name="index"/>.</summary>
		public TreeListNode this[int index] { get { return _nodes[index]; } }

		/// <summary>The first node, or null.</summary>
		public TreeListNode FirstNode { get { return _nodes.Count == 0 ? null : _nodes[0]; } }

		/// <summary>Position of <paramref name="node"/>, or -1.</summary>
		public int IndexOf(TreeListNode node)
		{
			return _nodes.IndexOf(node);
		}

		/// <summary>Adds <paramref name="node"/> (shown by the tree list).</summary>
		public void Add(TreeListNode node)
		{
			_nodes.Add(node);
			node.Owner = this;
			if (TreeList != null)
				TreeList.OnNodeAdded(node);
		}

		/// <summary>Removes <paramref name="node"/>.</summary>
		public void Remove(TreeListNode node)
		{
			if (!_nodes.Remove(node))
				return;
			if (TreeList != null)
				TreeList.OnNodeRemoved(node);
		}

		/// <summary>Removes all nodes.</summary>
		public void Clear()
		{
			foreach (TreeListNode node in _nodes.ToArray())
				Remove(node);
		}

		/// <inheritdoc/>
		public IEnumerator GetEnumerator()
		{
			return _nodes.ToArray().GetEnumerator();
		}
	}
}
