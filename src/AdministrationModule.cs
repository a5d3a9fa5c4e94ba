/*
 * Sets up the administration module of the technician client. It lazily creates its services and
 * caches, registers its commands, search items, Tools and Help menu entries and securable
 * operations, and builds the configuration panel descriptors shown in the administration console
 * and the list of configuration wizard pages. InitializeCore wires the event handlers. The
 * console's root-panel-load event fills ConfigurationPanelDescriptors with three named root
 * descriptors. The console-load event then builds the administration and base data subtrees and
 * attaches each to one of those roots by name, so the root step has to have run first. Help
 * requests raised by forms go through one help window that is kept in TDE.Cache.
 */
using System;
using BrariVan.Application.Framework.AOM;
using BrariVan.Business.Administration;
using BrariVan.Application.Framework.WinForms;
using DevExpress.XtraEditors;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    /// <summary>
    /// Represents the administration module.
    /// </summary>
    public partial class AdministrationModule : ApplicationModule
    {
        #region Constants
        /// <summary>
        /// The ids in this region are passed as the title metadata id of the panel descriptors
        /// built below or returned by the name properties, so changing one changes the title a
        /// descriptor or the module is given.
        /// </summary>
        private const int AdministrationConfigurationLandingPanelTitleMetaDataID = 2790;
        private const int AdministrationBaseDataPanelTitleMetaDataID = 2801;    
        /// <summary>
        /// Each table id here is paired with one inline panel name in RegisterBaseDataPanels, where
        /// it becomes that base data panel's title id.
        /// </summary>
        private const int DepartmentTableMetadataId = 2726;
        private const int DepartmentNumberTableMetadataID = 2727;
        private const int EmailConfigurationLandingPanelTitleMetadataId = 6233;
        private const int DirectoryImporterLandingPanelTitleMetadataId = 6938;
        private const int SystemHealthMonitorLandingPanelTitleMetadataId = 7285;
        private const int LocationTableMetadataId = 2728;
        private const int VendorTableMetadataId = 2738;
        private const int PolicyTableMetadataID = 2741;
        /// <summary>
        /// Returned unchanged by NameMetadataId.
        /// </summary>
        private const int NameMetadataIdValue = 3217;
        /// <summary>
        /// Returned unchanged by MenuNameMetadataId; nothing in this class computes another value
        /// for it.
        /// </summary>
        private const int MenuNameMetadataIdValue = -1;
        /// <summary>
        /// Title ids of the three root descriptors made in CreateRootConfigurationPanels.
        /// </summary>
        private const int ConfigurationLandingPanelTitleMetadataID = 2789;
        private const int BaseDataLandingPanelTitleMetadataID = 2800;
        private const int AutoLogDataRootPanelTitleMetadataID = 4718;
        #endregion

        #region Fields

        /// <summary>
        /// Created on first read of Service. DisposeCore disposes it and sets it back to null, so a
        /// read after disposal creates a new instance.
        /// </summary>
        private BrariVan.Business.Administration.Administration _service;
        /// <summary>
        /// Created on first read of InventoryService from the credentials in effect at that moment.
        /// </summary>
        private BrariVan.Business.Inventory.Inventory _inventoryService;
        /// <summary>
        /// Created on first read of DataCache. DisposeCore disposes it and clears the field.
        /// </summary>
        private BOMEntityDataCache _dataCache;
        /// <summary>
        /// Created on first read of UserEditorPageRegistry. DisposeCore empties it through the
        /// property rather than disposing it.
        /// </summary>
        private EditorPageRegistry _userEditorPageRegistry;
        /// <summary>
        /// Created on first read of Events. SetupEventHandlers subscribes to it, and DisposeCore
        /// disposes it and clears the field.
        /// </summary>
        private AdministrationModuleEvents _moduleEvents;        
        /// <summary>
        /// Holds the root descriptors keyed by name. RegisterConfigurationPanels and
        /// RegisterBaseDataPanels read entries from it with the string indexer.
        /// </summary>
        private ConfigurationPanelDescriptorCollection _configurationPanelDescriptors;
        /// <summary>
        /// Filled by RegisterConfigurationWizardPanels; the pages sit in the order they were
        /// appended.
        /// </summary>
        private ConfigurationPanelCollection _configurationWizardPanels;

        /// <summary>
        /// Represents the key for this add-in.
        /// </summary>
        public static readonly string Key = typeof(AdministrationModule).FullName;

        #endregion

        #region Methods

        #region Public

        /// <summary>
        /// Gets the administration service.
        /// </summary>
        public BrariVan.Business.Administration.Administration  Service
        {
            get
            {
                // Lazy creation: the first read builds the service from TDE.Credentials, and later
                // reads return that same instance until DisposeCore clears the field.
                if (_service == null)
                {
                    _service = AdministrationFactory.GetInstance(TDE.Credentials);
                }

                return _service;
            }
        }

        public BrariVan.Business.Inventory.Inventory InventoryService
        {
            get
            {
                if (_inventoryService == null)
                {
                    // Same lazy pattern as Service; the instance is kept for the life of the
                    // module.
                    _inventoryService = BrariVan.Business.Inventory.InventoryFactory.GetInstance(TDE.Credentials);
                }

                return _inventoryService;
            }
        }
        /// <summary>
        /// Gets the data cache.
        /// </summary>
        public BOMEntityDataCache DataCache
        {
            get
            {
                if (_dataCache == null)
                {
                    // Built on first access with no arguments and shared by every later caller.
                    _dataCache = new BOMEntityDataCache();
                }

                return _dataCache;
            }
        }

        /// <summary>
        /// Gets the name metadata id of the add-in.
        /// </summary>
        public override int NameMetadataId
        {
            get { return NameMetadataIdValue; }
        }

        /// <summary>
        /// Gets the menu name metadata id of the add-in.
        /// </summary>
        public override int MenuNameMetadataId
        {
            get { return MenuNameMetadataIdValue; }
        }

        /// <summary>
        /// Gets the user editor page registry.
        /// </summary>
        /// <value>The user editor page registry.</value>
        public EditorPageRegistry UserEditorPageRegistry
        {
            get
            {
                if (_userEditorPageRegistry == null)
                {
                    // Created empty on demand, so DisposeCore's Clear call also works when no page
                    // was ever registered.
                    _userEditorPageRegistry = new EditorPageRegistry();
                }

                return _userEditorPageRegistry;
            }
        }

        /// <summary>
        /// Gets the events.
        /// </summary>
        /// <value>The events.</value>
        public AdministrationModuleEvents Events
        {
            get
            {
                if (_moduleEvents == null)
                {
                    // Created on demand, so subscribing through Events before any other access
                    // still finds an instance.
                    _moduleEvents = new AdministrationModuleEvents();
                }

                return _moduleEvents;
            }
        }
                
        public ConfigurationPanelDescriptorCollection ConfigurationPanelDescriptors
        {
            get
            {
                if (_configurationPanelDescriptors == null)
                {
                    // Starts empty; CreateRootConfigurationPanels is what adds the keyed root
                    // entries.
                    _configurationPanelDescriptors = new ConfigurationPanelDescriptorCollection();
                }

                return _configurationPanelDescriptors;
            }
        }

        public ConfigurationPanelCollection ConfigurationWizardPanels
        {
            get
            {
                if (_configurationWizardPanels == null)
                {
                    // Starts empty; each wizard load appends to it.
                    _configurationWizardPanels = new ConfigurationPanelCollection();
                }

                return _configurationWizardPanels;
            }
        }

        #endregion

        #region Private

        /// <summary>
        /// Initializes a new instance of the <see cref="AdministrationModule"/> class.
        /// </summary>
        internal AdministrationModule(ApplicationAddIn addIn)
            : base(Key, addIn)
        {

        }

        /// <summary>
        /// Components the initialize add-in.
        /// </summary>
        protected override void  InitializeCore()
        {
            // Each call appends five search items to EntitySearchItems; DisposeCore clears them
            // again.
            LoadEntitySearchItems();
            // Attaches the help handler and the root-panel-load handler, the pair that
            // ReleaseEventHandlers later removes.
            SetupEventHandlers();

            // Console load builds the console panel tree, and wizard load builds the wizard page
            // list. Both subscriptions go through
            // AdministrationAddIn.Instance.AdministrationModule.Events rather than through this
            // instance's property.
            AdministrationAddIn.Instance.AdministrationModule.Events.AdministrationConsoleLoad += new EventHandler<EventArgs>(Events_AdministrationConsoleLoad);
            AdministrationAddIn.Instance.AdministrationModule.Events.ConfigurationWizardLoad += new EventHandler<EventArgs>(Events_ConfigurationWizardLoad);
        }

        /// <summary>
        /// Creates the explorer.
        /// </summary>
        /// <param name="commandBars">The command bars.</param>
        /// <returns></returns>
        public override IExplorer CreateExplorer(CommandBarCollection commandBars)
        {
            // No explorer is created for this module; null is returned.
            return null;
        }

        /// <summary>
        /// Creates the navigation bar item.
        /// </summary>
        /// <returns></returns>
        public override NavigationBarItem CreateNavigationBarItem()
        {
            // No navigation bar item is created for this module.
            return null;
        }

        /// <summary>
        /// Sets up event handlers.
        /// </summary>
        private void SetupEventHandlers()
        {
            // ApplicationHelpRequested is reached through the BrariVanForm type, so it is a static
            // event. The handler therefore receives help requests from any form that raises it,
            // not only this module's forms.
            BrariVanForm.ApplicationHelpRequested += new EventHandler<ApplicationHelpRequestedEventArgs>(BrariVanForm_ApplicationHelpRequested);
            // Root panel load creates the three root descriptors that the later console-load
            // handlers look up by name.
            Events.AdministrationConsoleRootPanelLoad += new EventHandler<EventArgs>(Events_AdministrationConsoleBasePanelLoad);
        }

        /// <summary>
        /// Releases event handlers.
        /// </summary>
        private void ReleaseEventHandlers()
        {
            // Removing with a new delegate works because delegates over the same instance and
            // method compare equal, so the handler attached in SetupEventHandlers is the one
            // removed.
            BrariVanForm.ApplicationHelpRequested -= new EventHandler<ApplicationHelpRequestedEventArgs>(BrariVanForm_ApplicationHelpRequested);
            Events.AdministrationConsoleRootPanelLoad -= new EventHandler<EventArgs>(Events_AdministrationConsoleBasePanelLoad);
        }

        private void Events_AdministrationConsoleLoad(object sender, EventArgs e)
        {
            RegisterConfigurationPanels();
        }

        private void Events_ConfigurationWizardLoad(object sender, EventArgs e)
        {
            RegisterConfigurationWizardPanels();
        }

        private bool IsDemo()
        {
            // The license is read fresh on each call. RegisterConfigurationPanels,
            // AddCommonMenuItems and LoadCommands each ask separately and so follow the license in
            // effect at that moment.
            BrariVan.Core.Licensing.License license = TDE.Licensing.GetLicense();
            return license.IsDemo;
        }

        private void Events_AdministrationConsoleBasePanelLoad(object sender, EventArgs e)
        {
            CreateRootConfigurationPanels();
        }

        private void CreateRootConfigurationPanels()
        {
            // The names given here are the keys used by the indexer lookups later.
            // "ModuleRootConfigurationPanel" and "BaseDataRootConfigurationPanel" must stay
            // exactly as spelled here. "AutoLogDataPanel" gets no children in this class.
            ConfigurationPanelDescriptor AdministrationConfigurationPanel = new ConfigurationPanelDescriptor(AdministrationConfigurationPanelFactory.Instance, "ModuleRootConfigurationPanel",
           ConfigurationLandingPanelTitleMetadataID, Properties.Resources.config_16);//  Admin config Root panel
            ConfigurationPanelDescriptor AdministrationDataPanel = new ConfigurationPanelDescriptor(AdministrationConfigurationPanelFactory.Instance, "BaseDataRootConfigurationPanel",
            BaseDataLandingPanelTitleMetadataID, Properties.Resources.genericbasedataitem);    // Base data root panel
            ConfigurationPanelDescriptor AutoLogDataPanel = new ConfigurationPanelDescriptor(AdministrationConfigurationPanelFactory.Instance, "AutoLogDataPanel",
            AutoLogDataRootPanelTitleMetadataID, Properties.Resources.AuditTrails_16x16);                         // Auto Log Data  root panel

            // Roots are added in this order: configuration, base data, auto log.
            ConfigurationPanelDescriptors.Add(AdministrationConfigurationPanel);
            ConfigurationPanelDescriptors.Add(AdministrationDataPanel);
            ConfigurationPanelDescriptors.Add(AutoLogDataPanel);
        }

    private void RegisterConfigurationWizardPanels()
    {

      // Each call appends eight new page instances in this sequence: welcome, user sync, add
      // import items, import stats, ClickOnce, asset discovery criteria, finish, and then SMTP.
      this.ConfigurationWizardPanels.Add(new WizardWelcomePanel());
      this.ConfigurationWizardPanels.Add(new UserSynchConfigurationPanel());

      this.ConfigurationWizardPanels.Add(new AddImportItemsPanel());
      this.ConfigurationWizardPanels.Add(new ImportStatsPanel());

      this.ConfigurationWizardPanels.Add(new ClickOnceInstallation());
      this.ConfigurationWizardPanels.Add(new AssetDiscoveryScanCriteriaPanel());

      this.ConfigurationWizardPanels.Add(new WizardFinishPanel());
      this.ConfigurationWizardPanels.Add(new SmtpConfigurationPanel());
    }

    private void RegisterConfigurationPanels()
    {
      // The administration landing descriptor gets its children in the order below. Its email,
      // directory importer and system health monitor children are themselves landing descriptors
      // with children of their own.
      ConfigurationPanelDescriptor AdministrationLandingConfigurationPanelDescriptor = new ConfigurationPanelDescriptor(
          AdministrationConfigurationPanelFactory.Instance,
          "AdministrationLandingConfigurationPanel",
          AdministrationConfigurationLandingPanelTitleMetaDataID,
          Properties.Resources.admin_16
      );

      ConfigurationPanelDescriptor mailConfigDescriptor = new ConfigurationPanelDescriptor(
          AdministrationConfigurationPanelFactory.Instance,
          "EmailConfigurationLandingPanel",
          EmailConfigurationLandingPanelTitleMetadataId,
          Properties.Resources._3___email_config_16x16
      );
      // Language and update-check panels come first under the landing.
      AdministrationLandingConfigurationPanelDescriptor.ChildConfigurationPanelDescriptors.Add(DefaultLanguageConfigurationPanel.GetDescriptor());
      AdministrationLandingConfigurationPanelDescriptor.ChildConfigurationPanelDescriptors.Add(CheckUpdatesConfigurationPanel.GetDescriptor());

      // The email landing receives its SMTP and notification children before it is added under the
      // administration landing.
      mailConfigDescriptor.ChildConfigurationPanelDescriptors.Add(SmtpConfigurationPanel.GetDescriptor());
      mailConfigDescriptor.ChildConfigurationPanelDescriptors.Add(EmailNotificationsConfigurationPanel.GetDescriptor());
      AdministrationLandingConfigurationPanelDescriptor.ChildConfigurationPanelDescriptors.Add(mailConfigDescriptor);

      // The directory importer subtree is attached here, between the email group and operating
      // hours.
      this.RegisterDirectoryImporterPanels(AdministrationLandingConfigurationPanelDescriptor);
      AdministrationLandingConfigurationPanelDescriptor.ChildConfigurationPanelDescriptors.Add(OperatingHoursConfigurationPanel.GetDescriptor());
      AdministrationLandingConfigurationPanelDescriptor.ChildConfigurationPanelDescriptors.Add(ClickOnceInstallation.GetDescriptor());
      // Demo licenses get no Support Center panel. The same IsDemo check also leaves out the Tools
      // menu entry and LaunchSupportCenterCommand.
      if (!IsDemo())
      {
          AdministrationLandingConfigurationPanelDescriptor.ChildConfigurationPanelDescriptors.Add(SupportCenterConfigurationPanel.GetDescriptor());
      }
      AdministrationLandingConfigurationPanelDescriptor.ChildConfigurationPanelDescriptors.Add(DataMigrationConfigurationPanel.GetDescriptor());
      AdministrationLandingConfigurationPanelDescriptor.ChildConfigurationPanelDescriptors.Add(ChangeDBPasswordConfigurationPanel.GetDescriptor());
      // The Self Service panel appears only when the license includes the WebEndUsers item.
      if (SelfServiceEnabled())
      {
          AdministrationLandingConfigurationPanelDescriptor.ChildConfigurationPanelDescriptors.Add(SelfServiceConfigurationPanel.GetDescriptor());
      }
      AdministrationLandingConfigurationPanelDescriptor.ChildConfigurationPanelDescriptors.Add(RemoteControlConfigurationPanel.GetDescriptor());

      // The system health monitor landing gets three children: monitored items, work order
      // generation and automated schedule. It is the last child of the administration landing.
      ConfigurationPanelDescriptor systemHealthMonitorLandingPanelDescriptor = new ConfigurationPanelDescriptor(
          AdministrationConfigurationPanelFactory.Instance,
          "SystemHealthMonitorLandingPanel",
          SystemHealthMonitorLandingPanelTitleMetadataId,
          Properties.Resources.SystemHealthMonitor_16x16
      );
      systemHealthMonitorLandingPanelDescriptor.ChildConfigurationPanelDescriptors.Add(SystemHealthMonitoredItemsPanel.GetDescriptor());
      systemHealthMonitorLandingPanelDescriptor.ChildConfigurationPanelDescriptors.Add(SystemHealthMonitorWorkOrderGenerationPanel.GetDescriptor());
      systemHealthMonitorLandingPanelDescriptor.ChildConfigurationPanelDescriptors.Add(SystemHealthMonitorAutomatedSchedulePanel.GetDescriptor());
      AdministrationLandingConfigurationPanelDescriptor.ChildConfigurationPanelDescriptors.Add(systemHealthMonitorLandingPanelDescriptor);

      // This lookup needs the root descriptor added by CreateRootConfigurationPanels, so the
      // root-panel-load event must have run before the console-load event. The finished landing
      // subtree is then hung under that root.
      ConfigurationPanelDescriptor rootAdimistrationConfigurationPanelDescriptor = ConfigurationPanelDescriptors["ModuleRootConfigurationPanel"];
      rootAdimistrationConfigurationPanelDescriptor.ChildConfigurationPanelDescriptors.Add(AdministrationLandingConfigurationPanelDescriptor);

      // The base data tree is built after the administration tree and attached under the second
      // root descriptor.
      RegisterBaseDataPanels();
    }

    private bool SelfServiceEnabled()
    {
        // Checks a single license item against a license fetched anew on each call.
        return TDE.Licensing.GetLicense().IsItemLicensed(BrariVan.Core.Licensing.LicenseItemName.WebEndUsers);
    }

    private void RegisterBaseDataPanels()
    {
      // The base data landing receives seven children in this order: department, department
      // number, location, policy, technician, user and vendor. Five are built inline from a panel
      // name and a table title id; technician and user supply their own descriptors.
      ConfigurationPanelDescriptor AdministrationDataConfigurationPanelDescriptor = new ConfigurationPanelDescriptor(
          AdministrationConfigurationPanelFactory.Instance,
          "AdminBaseDataPanel",
          AdministrationBaseDataPanelTitleMetaDataID,
          BrariVan.Application.TechnicianClient.AddIn.Administration.Properties.Resources.admin_16
      );

      // Each inline descriptor pairs a panel name, which the factory is given, with one of the
      // table title ids from the constants region.
      AdministrationDataConfigurationPanelDescriptor.ChildConfigurationPanelDescriptors.Add(
          new ConfigurationPanelDescriptor(AdministrationConfigurationPanelFactory.Instance,
          "DepartmentBaseDataConfigurationPanel", DepartmentTableMetadataId,
          Properties.Resources.Departments_16x16)
      );
      AdministrationDataConfigurationPanelDescriptor.ChildConfigurationPanelDescriptors.Add(new ConfigurationPanelDescriptor(AdministrationConfigurationPanelFactory.Instance,
          "DepartmentNumberBaseDataConfigurationPanel", DepartmentNumberTableMetadataID, Properties.Resources.DepartmentNumbers_16x16)
      );
      AdministrationDataConfigurationPanelDescriptor.ChildConfigurationPanelDescriptors.Add(new ConfigurationPanelDescriptor(AdministrationConfigurationPanelFactory.Instance,
          "LocationBaseDataConfigurationPanel", LocationTableMetadataId, Properties.Resources.Locations_16x16)
      );

      AdministrationDataConfigurationPanelDescriptor.ChildConfigurationPanelDescriptors.Add(new ConfigurationPanelDescriptor(AdministrationConfigurationPanelFactory.Instance,
          "PolicyBaseDataConfigurationPanel", PolicyTableMetadataID, Properties.Resources.SecurityPolicies_16x16)
      );

      // Technician and user panels provide ready-made descriptors through GetDescriptor instead of
      // being built from a name here.
      AdministrationDataConfigurationPanelDescriptor.ChildConfigurationPanelDescriptors.Add(TechnicianConfigurationPanel.GetDescriptor());
      AdministrationDataConfigurationPanelDescriptor.ChildConfigurationPanelDescriptors.Add(UserConfigurationPanel.GetDescriptor());

      AdministrationDataConfigurationPanelDescriptor.ChildConfigurationPanelDescriptors.Add(new ConfigurationPanelDescriptor(AdministrationConfigurationPanelFactory.Instance,
          "VendorBaseDataConfigurationPanel", VendorTableMetadataId, Properties.Resources.Vendors_16x16)
      );

      // This has the same ordering dependency as in RegisterConfigurationPanels:
      // "BaseDataRootConfigurationPanel" must already be in the collection.
      ConfigurationPanelDescriptor rootDataBaseConfigurationPanelDescriptor = ConfigurationPanelDescriptors["BaseDataRootConfigurationPanel"];
      rootDataBaseConfigurationPanelDescriptor.ChildConfigurationPanelDescriptors.Add(AdministrationDataConfigurationPanelDescriptor);
    }

    private void RegisterDirectoryImporterPanels(ConfigurationPanelDescriptor rootPanel)
    {
      // The directory importer landing gets these children in order: location, license allocation
      // landing, field mapping and import schedule.
      ConfigurationPanelDescriptor directoryImporterLandingPanelDescriptor = new ConfigurationPanelDescriptor(
          AdministrationConfigurationPanelFactory.Instance,
          "DirectoryImporterLandingPanel",
          DirectoryImporterLandingPanelTitleMetadataId,
          Properties.Resources._64___import_and_sync_small_icon
      );

      // The location panel is the first child of the importer landing.
      directoryImporterLandingPanelDescriptor.ChildConfigurationPanelDescriptors.Add(LocationConfigurationPanel.GetDescriptor());

      // License Allocation Landing Panel
      ConfigurationPanelDescriptor licenseAllocationLandingPanelDescriptor = LicenseAllocationLandingPanel.GetDescriptor();

      // Tech License panel descriptor
      licenseAllocationLandingPanelDescriptor.ChildConfigurationPanelDescriptors.Add(TechnicianLicensePanel.GetDescriptor());
      // The license allocation landing receives its technician and user license children before it
      // is attached to the importer landing.
      licenseAllocationLandingPanelDescriptor.ChildConfigurationPanelDescriptors.Add(UserLicensePanel.GetDescriptor());

      directoryImporterLandingPanelDescriptor.ChildConfigurationPanelDescriptors.Add(licenseAllocationLandingPanelDescriptor);
      directoryImporterLandingPanelDescriptor.ChildConfigurationPanelDescriptors.Add(FieldMappingPanel.GetDescriptor());
      directoryImporterLandingPanelDescriptor.ChildConfigurationPanelDescriptors.Add(DirectoryImportSchedulePanel.GetDescriptor());

      // The completed subtree goes under the caller's descriptor, which in
      // RegisterConfigurationPanels is the administration landing.
      rootPanel.ChildConfigurationPanelDescriptors.Add(directoryImporterLandingPanelDescriptor);
    }

    /// <summary>
    /// Adds the common menu items.
    /// </summary>
    /// <param name="commandBars">The command bars.</param>
    public override void AddCommonMenuItems(CommandBarCollection commandBars)
    {
        // This is a direct cast: the collection must hold a MainMenuBar under this name, and its
        // "Tools" and "Help" items are read by their text keys.
        MainMenuBar mainMenuBar = (MainMenuBar)commandBars[CommandBarName.MainMenuBar];
        MenuBarItem toolsMenuItem = mainMenuBar["Tools"];
        MenuBarItem helpMenuItem = mainMenuBar["Help"];

        // The Support Center entry is skipped for demo licenses. For other licenses it is added
        // but enabled only for administrators.
        if (!IsDemo())
        {
            MenuBarItem launchSupportCenterMenuItem = toolsMenuItem.Add("Tools.SupportCenter", AdministrationMenuBarKeys.ToolsSupportCenterId, Properties.Resources.support_center);
            launchSupportCenterMenuItem.Enabled = TDE.Security.IsAdministrator();
            launchSupportCenterMenuItem.Click += new EventHandler<ItemEventArgs>(ToolsMenu_LaunchSupportCenterClicked);
        }

        // F9 opens the console. Every user gets the item, but only administrators can use it.
        MenuBarItem adminConsoleMenuItem = toolsMenuItem.Add("Tools.AdminConsole", AdministrationMenuBarKeys.ToolsAdminConsoleId, Properties.Resources.AdminConsole_16x16);
        adminConsoleMenuItem.Click += new EventHandler<ItemEventArgs>(ToolsMenu_DisplayAdminConsoleClicked);
        adminConsoleMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F9;
        adminConsoleMenuItem.Enabled = TDE.Security.IsAdministrator();
        
        MenuBarItem configWizardMenuItem = toolsMenuItem.Add("Tools.ConfigurationWizard", AdministrationMenuBarKeys.ToolsConfigurationWizardId, Properties.Resources.ConfigWizard_16x16);
        // The wizard item is always created. When the wizard is unavailable it stays hidden and
        // gets no click handler.
        if (DisplayConfigurationWizardCommand.IsConfigWizardAvailable)
        {
            configWizardMenuItem.Click += new EventHandler<ItemEventArgs>(ToolsMenu_DisplayConfigurationWizardClicked);
            configWizardMenuItem.Visible = true;
        }
        else
        {
            configWizardMenuItem.Visible = false;
        }


        // The enabled state is set after both branches. When the wizard is available, a
        // non-administrator sees the item but cannot use it.
        configWizardMenuItem.Enabled = TDE.Security.IsAdministrator();

        // The user preferences entry is added and enabled for every user.
        MenuBarItem UserPreferences = toolsMenuItem.Add("Tools.UserPreferences", AdministrationMenuBarKeys.ToolsUserPreferencesId, Properties.Resources.userprefs);
        UserPreferences.Click += new EventHandler<ItemEventArgs>(ToolsMenu_DisplayUserPreferencesClicked);

        // Getting Started is added to Help only for administrators; other users do not get it at
        // all, rather than getting a disabled entry.
        if (TDE.Security.IsAdministrator())
        {
            MenuBarItem displayGettingStartedItem = helpMenuItem.Add("Help.GettingStarted", AdministrationMenuBarKeys.HelpGettingStartedId, Properties.Resources.gettingstarted);
            displayGettingStartedItem.Click += new EventHandler<ItemEventArgs>(displayGettingStartedItem_Click);
        }
    }

    private void displayGettingStartedItem_Click(object sender, ItemEventArgs e)
    {
        // The command is fetched under the "DisplayGettingStarted" key and cast. ForceShow is set
        // on that shared instance, and nothing here sets it back afterwards.
        DisplayGettingStartedCommand cmd = (DisplayGettingStartedCommand)AdministrationAddIn.Instance.AdministrationModule.Commands["DisplayGettingStarted"];
        cmd.ForceShow = true;

        // The active explorer's parent form must be a BrariVanForm; otherwise this cast throws
        // InvalidCastException.
        BrariVanForm form = (BrariVanForm)TDE.ActiveExplorer.ParentForm;
        cmd.Execute(form);
    }

    /// <summary>
    /// Loads all EntitySearch items.
    /// </summary>
    public void LoadEntitySearchItems()
    {
        // The flag passed is true for the department, location, technician and user items and
        // false for the requestor item.
        this.EntitySearchItems.Add(AdministrationSearchItems.CreateDepartmentEntitySearchItem(this, true));
        this.EntitySearchItems.Add(AdministrationSearchItems.CreateLocationEntitySearchItem(this, true));
        this.EntitySearchItems.Add(AdministrationSearchItems.CreateTechnicianEntitySearchItem(this, true));
        this.EntitySearchItems.Add(AdministrationSearchItems.CreateUserEntitySearchItem(this, true));
        this.EntitySearchItems.Add(AdministrationSearchItems.CreateRequestorEntitySearchItem(this, false));
    }

    /// <summary>
    /// Registers the commands.
    /// </summary>
    protected override void LoadCommands()
    {
        // Other methods in this class fetch commands by string keys such as
        // "DisplayAdministrationConsole", "DisplayUserPreferences", "DisplayConfigurationWizard"
        // and "DisplayGettingStarted", so the commands added here must register under those exact
        // names.
        this.Commands.Add(new NewVendorCommand(this));
        this.Commands.Add(new NewTechnicianCommand(this));
        this.Commands.Add(new NewDepartmentCommand(this));
        this.Commands.Add(new NewDepartmentNumberCommand(this));
        this.Commands.Add(new NewLocationCommand(this));
        this.Commands.Add(new NewUserCommand(this));

        this.Commands.Add(new DeleteUserCommand(this));
        this.Commands.Add(new DeleteDepartmentCommand(this));
        this.Commands.Add(new DeleteLocationCommand(this));
        this.Commands.Add(new DeleteSecurityPolicyCommand(this));

        this.Commands.Add(new SearchUsersCommand(this));
        this.Commands.Add(new SearchDepartmentsCommand(this));
        this.Commands.Add(new SearchLocationsCommand(this));
        this.Commands.Add(new SearchTechniciansCommand(this));

        this.Commands.Add(new GetDepartmentFromDataRowCommand(this));
        this.Commands.Add(new GetLocationFromDataRowCommand(this));
        this.Commands.Add(new GetUserFromDataRowCommand(this));
        this.Commands.Add(new GetTechnicianFromDataRowCommand(this));

        this.Commands.Add(new EditDepartmentCommand(this));
        this.Commands.Add(new OpenDepartmentNumberCommand(this));
        this.Commands.Add(new OpenLocationCommand(this));
        this.Commands.Add(new OpenUserCommand(this));
        this.Commands.Add(new OpenUserCourseHistoryCommand(this));
        this.Commands.Add(new OpenTechnicianCommand(this));
        this.Commands.Add(new OpenVendorCommand(this));

        this.Commands.Add(new DisplayAdministrationConsole(this));
        this.Commands.Add(new DisplayConfigurationWizardCommand(this));
        this.Commands.Add(new DisplayGettingStartedCommand(this));

        // This demo check matches the ones that leave out the Support Center menu entry and
        // console panel.
        if (!IsDemo()) 
        {
            this.Commands.Add(new LaunchSupportCenterCommand(this));
        }

        // The support wizard command is added whatever the license.
        this.Commands.Add(new LaunchSupportWizardCommand(this));
        this.Commands.Add(new DisplayUserPreferences(this));

        this.Commands.Add(new NewSecurityRoleCommand(this));
        this.Commands.Add(new OpenSecurityRoleCommand(this));

        this.Commands.Add(new NewPolicyCommand(this));
        this.Commands.Add(new OpenPolicyCommand(this));

        //Base data grid commands
        this.Commands.Add(new BaseDataGridNewCommand(this));
        this.Commands.Add(new BaseDataGridOpenCommand(this));

        this.Commands.Add(new BaseDataGridDeleteCommand(this));

        this.Commands.Add(new NewNetworkCommand(this));
        this.Commands.Add(new OpenNetworkCommand(this));

        this.Commands.Add(new PurgeSystemLogMessagesCommand(this));

        this.Commands.Add(new ChangeTechnicianLicenseTypeCommand(this));
        this.Commands.Add(new ChangeUserSelfServiceLicenseCommand(this));
    }

    /// <summary>
    /// Registers the secureable opertaions.
    /// </summary>
    public override void RegisterSecureableOperations()
    {
        // The operations are kept on the module before being registered with TDE.Security, so the
        // collection registered is the same one the module holds.
        this.SecureableOperations = AdministrationSecurableOperations.Instance.Operations;
        TDE.Security.RegisterSecurableOperations(this.SecureableOperations);
        // Publishing needs both at least one licensed public grid view and execution rights for
        // PublishGridViews. With a quantity of 0, && short-circuits and AllowPublishing is false
        // without the rights check being made.
        BrariVanGrid.AllowPublishing = TDE.Licensing.GetItemQuantity(BrariVan.Core.Licensing.LicenseItemName.PublicGridViewCount) > 0 && TDE.Security.IsAuthorizedForExecution(AdministrationSecurableOperations.PublishGridViews);
    }

    /// <summary>
    /// Disposes the core.
    /// </summary>
    protected override void DisposeCore()
    {
        // Each owned object is disposed and then set to null, so its lazy getter would build a
        // fresh one on a later read.
        if (_service != null)
        {
            _service.Dispose();
            _service = null;
        }

        if (_dataCache != null)
        {
            _dataCache.Dispose();
            _dataCache = null;
        }

        if (_moduleEvents != null)
        {
            _moduleEvents.Dispose();
            _moduleEvents = null;
        }

        // Search items are cleared so that a later InitializeCore starts from an empty list.
        // Reading UserEditorPageRegistry here creates the registry if it did not exist yet.
        this.EntitySearchItems.Clear();
        this.UserEditorPageRegistry.Clear();

        ReleaseEventHandlers();
    }

    /// <summary>
    /// Handles the ApplicationHelpRequested event of the BrariVanForm control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="BrariVan.Application.Framework.WinForms.ApplicationHelpRequestedEventArgs"/> instance containing the event data.</param>
    private void BrariVanForm_ApplicationHelpRequested(object sender, ApplicationHelpRequestedEventArgs e)
    {
        // The help map id from the event is passed through to the help window unchanged.
        int helpMeta = e.ContextSensitiveHelpMapId;
        // The sender may not be a BrariVanForm. In that case the owner is null and the non-modal
        // path is taken.
        BrariVanForm formSender = sender as BrariVanForm;

        ShowApplicationHelpWindow(formSender, helpMeta);
    }

        
    /// <summary>
    /// Shows the application help window.
    /// </summary>
    /// <param name="owner">The owner Form.</param>
    /// <param name="contextSensitiveHelpId">The context sensitive help id.</param>
    public void ShowApplicationHelpWindow (BrariVanForm owner, int contextSensitiveHelpId)
    {
        ApplicationHelpWindow applicationHelpDialog;
        // A modal owner takes the first branch: any help window kept under "ApplicationHelpDialog"
        // is closed, and a new window is opened for the id.
        if (owner != null && owner.Modal)
        {
            if (TDE.Cache.ContainsKey("ApplicationHelpDialog"))
            {
                applicationHelpDialog = (ApplicationHelpWindow)TDE.Cache["ApplicationHelpDialog"];
                applicationHelpDialog.Close();
            }
            applicationHelpDialog = new ApplicationHelpWindow(contextSensitiveHelpId);

        }
        else if (TDE.Cache.ContainsKey("ApplicationHelpDialog"))
        {
            // With no modal owner and a kept window, that window is reused and moved to the new
            // id, so no second window is opened.
            applicationHelpDialog = (ApplicationHelpWindow)TDE.Cache["ApplicationHelpDialog"];
            applicationHelpDialog.DisplayContextSensitiveHelp(contextSensitiveHelpId);
        }
        else
        {
            // With no kept window a new one is created. This method only reads the
            // "ApplicationHelpDialog" cache entry and never writes it.
            applicationHelpDialog = new ApplicationHelpWindow(contextSensitiveHelpId);
        }

        // Every branch ends by activating whichever window it ended up with.
        applicationHelpDialog.ActivateForm();
    }

    /// <summary>
    /// Shows the application help window.
    /// </summary>
    /// <param name="contextSensitiveHelpId">The context sensitive help id.</param>
    public void ShowApplicationHelpWindow(int contextSensitiveHelpId)
    {
        // A null owner always takes one of the non-modal branches.
        ShowApplicationHelpWindow(null, contextSensitiveHelpId);
    }

    /// <summary>
    /// Shows the application help window.
    /// </summary>
    public void ShowApplicationHelpWindow()
    {
        // Passes -1 as the help id, with no owner.
        ShowApplicationHelpWindow(null, -1);
    }

    #region Event Handlers

        /// <summary>
        /// Handles the Click event of the ToolsMenuDisplayAdminConsoleItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="BrariVan.Application.Framework.AOM.ItemEventArgs"/> instance containing the event data.</param>
        private void ToolsMenu_DisplayAdminConsoleClicked(object sender, ItemEventArgs e)
        {
            // The command is looked up by key and cast so PanelToOpenName can be cleared. Without
            // this, a panel name set on this shared command by another caller would be used again
            // from the menu.
            ApplicationCommand displayAdministrationConsoleCommand = this.Commands["DisplayAdministrationConsole"];
            ((DisplayAdministrationConsole)displayAdministrationConsoleCommand).PanelToOpenName = null;
            // Run with a null argument, as are the other Tools menu commands.
            displayAdministrationConsoleCommand.Execute(null);
        }

        /// <summary>
        /// Handles the Click event of the ToolsMenuDisplayUserPreferencesItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="BrariVan.Application.Framework.AOM.ItemEventArgs"/> instance containing the event data.</param>
        private void ToolsMenu_DisplayUserPreferencesClicked(object sender, ItemEventArgs e)
        {
            // The command is looked up under "DisplayUserPreferences" and run with a null
            // argument.
            ApplicationCommand displayUserPreferencesCommand = this.Commands["DisplayUserPreferences"];
            displayUserPreferencesCommand.Execute(null);
        }

        /// <summary>
        /// Handles the Click event of the displayConfigWizardMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="BrariVan.Application.Framework.AOM.ItemEventArgs"/> instance containing the event data.</param>
        private void ToolsMenu_DisplayConfigurationWizardClicked(object sender, ItemEventArgs e)
        {
            // The command is looked up under "DisplayConfigurationWizard". This handler is
            // attached only when the wizard is available.
            ApplicationCommand displayConfigurationWizard = this.Commands["DisplayConfigurationWizard"];
            displayConfigurationWizard.Execute(null);
        }

        /// <summary>
        /// Handles the Click event of the ToolsMenuLaunchSupportCenterItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="BrariVan.Application.Framework.AOM.ItemEventArgs"/> instance containing the event data.</param>
        private void ToolsMenu_LaunchSupportCenterClicked(object sender, ItemEventArgs e)
        {
            // The command is looked up by key and run with a null argument. The menu item that
            // raises this handler exists only for licenses that are not demo licenses.
            ApplicationCommand DisplaySupportCenterCommand = this.Commands["DisplaySupportCenter"];
            DisplaySupportCenterCommand.Execute(null);
        }
        #endregion

        #endregion
    #endregion
    
    }
}
