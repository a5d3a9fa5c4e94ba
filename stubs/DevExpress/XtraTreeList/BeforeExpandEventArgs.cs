// Stands in for DevExpress XtraTreeList (BeforeExpandEventArgs).
namespace DevExpress.XtraTreeList
{
	using DevExpress.XtraTreeList.Nodes;

	/// <summary>Handles a node about to expand.</summary>
	public delegate void BeforeExpandEventHandler(object sender, BeforeExpandEventArgs e);

	/// <summary>A node about to expand; clear CanExpand to keep it collapsed.</summary>
	public class BeforeExpandEventArgs : NodeEventArgs
	{
		/// <summary><paramref name="node"/> is about to expand.</summary>
		public BeforeExpandEventArgs(TreeListNode node) : base(node)
		{
			CanExpand = true;
		}

		/// <summary>Whether the node expands.</summary>
		public bool CanExpand { get; set; }
	}
}
