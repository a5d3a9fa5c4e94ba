using System.Drawing;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    /// <summary>
    /// Describes administration configuration panel
    /// </summary>
    
    public class ConfigurationPanelDescriptor
	{
		/// <summary>
		/// Raised before panel is shown in administration console.
		/// </summary>
		public event ShowPanelEventHandler ShowPanel;

	    /// <summary>
        /// Raised when panel is created by using <see cref="ConfigurationPanelFactory"/>
        /// </summary>
        public event PanelCreatedEventHandler PanelCreated;

        private ConfigurationPanelFactory _configurationPanelFactory;
        private string _panelName;
        private string _title;
        private Icon _smallIcon;
        private ConfigurationPanelDescriptorCollection _childConfigurationPanelDescriptors;
        private IConfigurationPanel _panel;
        private object _tag;

        /// <summary>
        /// <see cref="IConfigurationPanel"/> name 
        /// </summary>
        public string PanelName
        {
            get
            {
                return _panelName;
            }
        }

        /// <summary>
        /// Panel title
        /// </summary>
        public string Title
        {
            get
            {
                return _title;
            }
        }

        /// <summary>
        /// Metadata Id value for panel title
        /// </summary>
        public int TitleMetadataId
        {
            get
            {
                return _titleMetadataId;
            }
        }

        /// <summary>
        /// Panel small icon
        /// </summary>
        public Icon SmallIcon
        {
            get
            {
                return _smallIcon;
            }
        }

        /// <summary>
        /// Descriptor's tag
        /// </summary>
        public object Tag
        {
            get
            {
                return _tag;
            }
        }

        /// <summary>
        /// Descriptors of child panels
        /// </summary>
        public ConfigurationPanelDescriptorCollection ChildConfigurationPanelDescriptors
        {
            get
            {
                return _childConfigurationPanelDescriptors;
            }
        }

        /// <summary>
        /// <see cref="IConfigurationPanel"/> created by using <see cref="ConfigurationPanelFactory"/>
        /// </summary>
        public IConfigurationPanel Panel
        {
            get
            {
                return _panel;
            }
            // Assigning the panel always raises PanelCreated, so handlers run before CreatePanel
            // sets the panel's back-reference to this descriptor.
            private set
            {
                _panel = value;
                this.OnPanelCreated();
            }
        }

        /// <summary>
        /// Initializes <see cref="ConfigurationPanelDescriptor"/> class instance 
        /// </summary>
		/// <param name="factory"><see cref="ConfigurationPanelFactory"/> object</param>
        /// <param name="panelName"><see cref="IConfigurationPanel"/> class name used by reflection to initialize panel</param>
        /// <param name="titleMetadataId">Panel title metadata Id value</param>
		/// <param name="smallIcon">Panel small icon</param>
        public ConfigurationPanelDescriptor(ConfigurationPanelFactory factory, string panelName, int titleMetadataId, Icon smallIcon)
			: this(factory, panelName, titleMetadataId, smallIcon, null)
		{
		}

        /// <summary>
        /// Stays -1 when a descriptor is built from a literal title, because only the metadata-id
        /// constructor assigns it.
        /// </summary>
        private int _titleMetadataId = -1;
        /// <summary>
        /// Initializes <see cref="ConfigurationPanelDescriptor"/> class instance 
        /// </summary>
        /// <param name="factory"><see cref="ConfigurationPanelFactory"/> object</param>
        /// <param name="panelName"><see cref="IConfigurationPanel"/> class name used by reflection to initialize panel</param>
        /// <param name="titleMetadataId">Panel title metadata Id value</param>
        /// <param name="smallIcon">Panel small icon</param>
        /// <param name="tag">Arbitrary data that is saved in the descriptor</param>
        public ConfigurationPanelDescriptor(ConfigurationPanelFactory factory, string panelName, int titleMetadataId, Icon smallIcon, object tag)
		{
            _titleMetadataId = titleMetadataId;
            // The title is resolved once at construction, so a later change of language is not
            // reflected in Title.
            string title = AdministrationAddIn.Instance.Localizer.GetLocalizedString(titleMetadataId, BrariVan.Core.Localization.LocalizerDataType.Label);
            Initialize(factory, panelName, title, smallIcon, tag);
		}

        /// <summary>
        /// Initializes <see cref="ConfigurationPanelDescriptor"/> class instance 
        /// </summary>
        /// <param name="factory"><see cref="ConfigurationPanelFactory"/> object</param>
        /// <param name="panelName"><see cref="IConfigurationPanel"/> class name used by reflection to initialize panel</param>
        /// <param name="panelTitle">Panel title</param>
        /// <param name="smallIcon">Panel small icon</param>
        public ConfigurationPanelDescriptor(ConfigurationPanelFactory factory , string panelName,  string panelTitle,  Icon smallIcon)
			: this(factory, panelName, panelTitle, smallIcon,  null)
		{
		}

        /// <summary>
        /// Initializes <see cref="ConfigurationPanelDescriptor"/> class instance 
        /// </summary>
        /// <param name="factory"><see cref="ConfigurationPanelFactory"/> object</param>
        /// <param name="panelName"><see cref="IConfigurationPanel"/> class name used by reflection to initialize panel</param>
        /// <param name="panelTitle">Panel title</param>
        /// <param name="smallIcon">Panel small icon</param>
        /// <param name="tag">Arbitrary data that is saved in the descriptor</param>
        public ConfigurationPanelDescriptor(ConfigurationPanelFactory factory , string panelName,  string panelTitle,  Icon smallIcon,  object tag)
		{
            Initialize(factory, panelName, panelTitle, smallIcon, tag);
		}

        private void Initialize(ConfigurationPanelFactory factory, string panelName, string panelTitle, Icon smallIcon, object tag)
        {
            // Every descriptor gets its own empty child list, so
            // ChildConfigurationPanelDescriptors is never null after any constructor.
            _childConfigurationPanelDescriptors = new ConfigurationPanelDescriptorCollection();

            _configurationPanelFactory = factory;
            _panelName = panelName;
            _title = panelTitle;
            _smallIcon = smallIcon;
            _tag = tag;
        }

        private void OnPanelCreated()
        {
            if (PanelCreated != null)
            {
                PanelCreated(new PanelCreatedEventArgs(this));
            }
        }

        /// <summary>
        /// Creates the panel lazily and caches it, so repeated calls return the same instance and
        /// the factory runs at most once per descriptor.
        /// </summary>
        internal IConfigurationPanel CreatePanel()
        {
            if (Panel == null)
            {
                IConfigurationPanel panel = _configurationPanelFactory.GetPanel(this);
                if (panel != null)
                {
                    Panel = panel;
                    // Runs after PanelCreated has fired, so event handlers cannot rely on the panel's
                    // ConfigurationPanelDescriptor already being set.
                    Panel.ConfigurationPanelDescriptor = this;
                }
            }

            return Panel;
        }

        internal void ShowConfigurationPanel()
        {
            if(Panel == null)
            {
                CreatePanel();
            }
            // Guards against the factory returning null; in that case nothing is shown and no
            // exception is raised here.
            if(Panel !=  null)
            {
                Panel.Show();
            }
            
        }

        /// <summary>
        /// Raises ShowPanel only; it does not create or show the panel itself.
        /// </summary>
        internal void DoShowPanel()
        {
            if (ShowPanel != null)
            {
                ShowPanel(new ShowPanelEventArgs(this));
            }
        }
    }

}
