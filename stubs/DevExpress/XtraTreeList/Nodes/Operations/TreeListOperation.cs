// Stands in for DevExpress XtraTreeList (TreeListOperation).
namespace DevExpress.XtraTreeList.Nodes.Operations
{
	/// <summary>Work done on each node a NodesIterator visits.</summary>
	public abstract class TreeListOperation
	{
		/// <summary>Does the work on <paramref name="node"/>.</summary>
		public abstract void Execute(TreeListNode node);

		/// <summary>Whether the iterator visits the children of <paramref name="node"/>.</summary>
		public virtual bool NeedsVisitChildren(TreeListNode node)
		{
			return true;
		}

		/// <summary>Whether the iterator goes on (false stops it).</summary>
		public virtual bool CanContinueIteration(TreeListNode node)
		{
			return true;
		}
	}
}
