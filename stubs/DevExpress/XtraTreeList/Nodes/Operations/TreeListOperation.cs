// Stands in for DevExpress XtraTreeList (TreeListOperation).
namespace DevExpress.XtraTreeList.Nodes.Operations
{
	/// <summary>Work done on each node of a tree list.</summary>
	public abstract class TreeListOperation
	{
		/// <summary>Does the work on <paramref name="node"/>.</summary>
		public abstract void Execute(TreeListNode node);

		/// <summary>Whether the children of <paramref name="node"/> are visited too.</summary>
		public virtual bool NeedsVisitChildren(TreeListNode node)
		{
			return true;
		}
	}
}
