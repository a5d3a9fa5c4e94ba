// Stands in for DevExpress XtraTreeList (CreateCustomNodeEventArgs).
namespace DevExpress.XtraTreeList
{
	using System;
	using DevExpress.XtraTreeList.Nodes;

	/// <summary>Handles the creation of a node.</summary>
	public delegate void CreateCustomNodeEventHandler(object sender, CreateCustomNodeEventArgs e);

	/// <summary>A node about to be created; the handler may set Node to a node of its own class.</summary>
	public class CreateCustomNodeEventArgs : EventArgs
	{
		/// <summary>Node <paramref name="nodeId"/> among <paramref name="owner"/>.</summary>
		public CreateCustomNodeEventArgs(int nodeId, TreeListNodes owner)
		{
			NodeID = nodeId;
			Owner = owner;
		}

		/// <summary>The new node's id.</summary>
		public int NodeID { get; private set; }

		/// <summary>The collection the node goes into.</summary>
		public TreeListNodes Owner { get; private set; }

		/// <summary>The node to use; null for a plain node.</summary>
		public TreeListNode Node { get; set; }
	}
}
