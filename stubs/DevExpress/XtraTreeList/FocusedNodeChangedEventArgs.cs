// Stands in for DevExpress XtraTreeList (FocusedNodeChangedEventArgs).
namespace DevExpress.XtraTreeList
{
	using DevExpress.XtraTreeList.Nodes;

	/// <summary>Handles a change of the focused node.</summary>
	public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);

	/// <summary>The node focused now and before.</summary>
	public class FocusedNodeChangedEventArgs : NodeEventArgs
	{
		/// <summary>Focus moved from <paramref name="oldNode"/> to <paramref name="node"/>.</summary>
		public FocusedNodeChangedEventArgs(TreeListNode oldNode, TreeListNode node) : base(node)
		{
			OldNode = oldNode;
		}

		/// <summary>The node focused before.</summary>
		public TreeListNode OldNode { get; private set; }
	}
}
