/*
 * A link label that carries a tree list node, so that a breadcrumb link can be tied to a node of
 * the administration console tree.
 */
using DevExpress.XtraTreeList.Nodes;
using BrariVan.Application.Framework.WinForms;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    public class BrariVanBreadCrumbLinkLabel : BrariVanLinkLabel
    {
        #region Constructors
        public BrariVanBreadCrumbLinkLabel() : base() { }
        #endregion
        #region AdministrationConsoleTreeNode Property
        /// <summary>
        /// Stays null until set; the property only stores and returns the node, with no checks or
        /// change events.
        /// </summary>
        private TreeListNode _administrationConsoleTreeNode;
        public TreeListNode AdministrationConsoleTreeNode
        {
            get
            {
                return _administrationConsoleTreeNode;
            }
            set
            {
                _administrationConsoleTreeNode = value;
            }
        }
        #endregion
    }
}
