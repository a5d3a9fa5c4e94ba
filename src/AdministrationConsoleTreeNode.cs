/*
 * Tree-list node for the administration console that pairs each node with a configuration panel
 * descriptor. Assigning the descriptor subscribes the node to its show and panel-created events.
 * Once a panel is created, the node listens to that panel's changes and keeps a dirty flag. A show
 * request searches the whole tree for the node holding the requested descriptor and focuses it,
 * and that node may differ from the one that received the event.
 */
using DevExpress.XtraTreeList.Nodes;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    public class AdministrationConsoleTreeNode : TreeListNode
    {
        #region Fields

        /// <summary>
        /// The columns of the console tree; the node's title is in ItemName.
        /// </summary>
        internal enum __AdministrationConsoleTreeColumnNames
        {
            ItemName
        }

        private bool _dirty;
        private ConfigurationPanelDescriptor _configurationPanelDescriptor;

        #endregion Fields

        #region Constructors

        public AdministrationConsoleTreeNode(int id, TreeListNodes owner)
            : base(id, owner)
        {
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Returns the descriptor's current panel without creating one and needs the descriptor to
        /// be set; GetConfigurationPanel creates the panel on demand.
        /// </summary>
        internal IConfigurationPanel ConfigurationPanel
        {
            get { return _configurationPanelDescriptor.Panel; }
        }

        internal ConfigurationPanelDescriptor ConfigurationPanelDescriptor
        {
            get
            {
                return _configurationPanelDescriptor;
            }

            // The subscriptions are made here, so the node receives panel events only after a
            // descriptor is assigned.
            set
            {
                _configurationPanelDescriptor = value;
                _configurationPanelDescriptor.ShowPanel += _configurationPanelDescriptor_ShowPanel;
                _configurationPanelDescriptor.PanelCreated += _configurationPanelDescriptor_PanelCreated;
            }
        }

        /// <summary>
        /// True when the last panel change was a data change or a reset to defaults.
        /// </summary>
        internal bool Dirty
        {
            get { return _dirty; }
        }

        #endregion Properties

        #region Methods

        internal IConfigurationPanel GetConfigurationPanel()
        {
            if (_configurationPanelDescriptor == null)
                return null;

            // Creates the panel only if none exists yet, and returns null when no descriptor is
            // set.
            return _configurationPanelDescriptor.Panel ?? _configurationPanelDescriptor.CreatePanel();
        }

        private void _configurationPanelDescriptor_PanelCreated(PanelCreatedEventArgs panelCreatedEventArgs)
        {
            // Hooks change tracking onto the newly created panel, since the panel may not exist
            // when the descriptor is assigned.
            panelCreatedEventArgs.PanelDescriptor.Panel.PanelChanged += configurationPanel_PanelChanged;
        }

        private void _configurationPanelDescriptor_ShowPanel(ShowPanelEventArgs showPanelEventArgs)
        {
            if (showPanelEventArgs.PanelDescriptor != null)
            {
                AdministrationConsoleTreeNode showPanelNode = FindNodeByPanelDescriptor(null, showPanelEventArgs.PanelDescriptor);

                if (showPanelNode != null)
                {
                    showPanelNode.TreeList.SetFocusedNode(showPanelNode);
                }
            }
        }

        private void configurationPanel_PanelChanged(PanelChangedEventArgs panelChangedEventArgs)
        {
            // Any other change type clears the flag, so a later non-data change sets Dirty back to
            // false.
            _dirty = (panelChangedEventArgs.PanelChangeType == ConfigurationPanelChangeType.PanelDataChanged
                || panelChangedEventArgs.PanelChangeType == ConfigurationPanelChangeType.PanelDataResetToDefault);
            TreeList.Invalidate();
        }

        private AdministrationConsoleTreeNode FindNodeByPanelDescriptor(AdministrationConsoleTreeNode parentNode,
            ConfigurationPanelDescriptor panelDescriptor)
        {
            // A null parent means the search starts at the tree's root nodes, and the null parent
            // itself never matches.
            TreeListNodes childrenNodes = (parentNode == null ? TreeList.Nodes : parentNode.Nodes);

            // Descendants are searched before the parent is tested, so a deeper node wins when
            // several nodes share the descriptor. Every node must be an
            // AdministrationConsoleTreeNode, or the cast throws.
            foreach (AdministrationConsoleTreeNode childNode in childrenNodes)
            {
                AdministrationConsoleTreeNode foundNode = FindNodeByPanelDescriptor(childNode, panelDescriptor);
                if (foundNode != null)
                    return foundNode;
            }

            if ((parentNode != null) && (parentNode.ConfigurationPanelDescriptor == panelDescriptor))
                return parentNode;

            return null;
        }

        #endregion Methods
    }
}
