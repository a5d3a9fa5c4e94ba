// Stands in for DevExpress XtraTreeList (TreeListNodesIterator).
namespace DevExpress.XtraTreeList.Nodes
{
	using DevExpress.XtraTreeList.Nodes.Operations;

	/// <summary>Visits the nodes of a tree list, parents before children, doing an operation on each.</summary>
	public class TreeListNodesIterator
	{
		private readonly TreeList _treeList;

		/// <summary>An iterator over <paramref name="treeList"/>.</summary>
		public TreeListNodesIterator(TreeList treeList)
		{
			_treeList = treeList;
		}

		/// <summary>Does <paramref name="operation"/> on every node.</summary>
		public void DoOperation(TreeListOperation operation)
		{
			Visit(_treeList.Nodes, operation);
		}

		/// <summary>Does <paramref name="operation"/> on <paramref name="nodes"/> and below.</summary>
		public void DoLocalOperation(TreeListOperation operation, TreeListNodes nodes)
		{
			Visit(nodes, operation);
		}

		private static bool Visit(TreeListNodes nodes, TreeListOperation operation)
		{
			foreach (TreeListNode node in nodes)
			{
				if (!operation.CanContinueIteration(node))
					return false;
				operation.Execute(node);
				if (operation.NeedsVisitChildren(node) && !Visit(node.Nodes, operation))
					return false;
			}
			return true;
		}
	}
}
