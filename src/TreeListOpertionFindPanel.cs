/*
 * A tree list operation that visits nodes to find the one whose Tag is a given configuration
 * panel, and exposes that node through Node.
 */
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
	public class TreeListOpertionFindPanel : TreeListOperation
	{
		#region Private Merged Properties...
		private BrariVanConfigurationPanel _data;
		private TreeListNode _foundNode;
		#endregion
		#region Constructors...
		public TreeListOpertionFindPanel(BrariVanConfigurationPanel data)
		{
			_data = data;
			_foundNode = null;
		}
		#endregion
        #region Public
		public override void Execute(TreeListNode node)
		{
			// Compares references, because Tag is typed as object; if several nodes match, the
			// last one visited is kept.
			if (node.Tag == _data)
			{
				_foundNode = node;
			}
		}
		public override bool NeedsVisitChildren(TreeListNode node)
		{
			// After a match, children of the remaining nodes are no longer visited.
			return (_foundNode == null);
		}
		#endregion
        #region Public Node Property...
		public TreeListNode Node
		{
			get { return _foundNode; }
		}
		#endregion
	}
}
