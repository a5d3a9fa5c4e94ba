// Stands in for DevExpress XtraTreeList (NodeEventArgs).
namespace DevExpress.XtraTreeList
{
	using System;
	using DevExpress.XtraTreeList.Nodes;

	/// <summary>Handles an event about a node.</summary>
	public delegate void NodeEventHandler(object sender, NodeEventArgs e);

	/// <summary>The node an event is about.</summary>
	public class NodeEventArgs : EventArgs
	{
		/// <summary>About <paramref name="node"/>.</summary>
		public NodeEventArgs(TreeListNode node)
		{
			Node = node;
		}

		/// <summary>The node.</summary>
		public TreeListNode Node { get; private set; }
	}
}
