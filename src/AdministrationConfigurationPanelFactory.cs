/*
 * Turns configuration panel descriptors into concrete administration panels, choosing what to
 * build from the descriptor's PanelName. GetPanel handles group and root nodes by building a
 * LandingConfigurationPanel. That panel combines the descriptor's name, title, small icon and
 * child descriptors with a help context id, a localized description and usage text, and a large
 * icon. Base-data nodes get a BaseDataConfigurationPanel over a ViewDefinition, wired to create,
 * open and delete commands. The remaining names get a panel built directly. The factory is reached
 * through a lazily created singleton. For department numbers and vendors it builds its own delete
 * command and hooks a static handler that re-raises each deletion as a module change event.
 */
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM.Administration;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    /// <summary>
    /// Base class for configuration panel factories.
    /// </summary>
    public abstract class ConfigurationPanelFactory
    {
        /// <summary>
        /// Gets the configuration panel defined by the descriptor.
        /// </summary>
        /// <param name="configurationPaneldescriptor">The configuration panel descriptor</param>
        /// <returns>Returns the configuration panel.</returns>
        public abstract IConfigurationPanel GetPanel(ConfigurationPanelDescriptor configurationPaneldescriptor);       
    }

    /// <summary>
    /// Default implementation of the configuration panel factory for administration system configuration panels.
    /// </summary>
    public class AdministrationConfigurationPanelFactory : ConfigurationPanelFactory
    {
        /// <summary>
        /// Each metadata id below is passed to the add-in's Localizer.GetLabelLocalized whenever a
        /// panel is built, so the label is looked up at creation time rather than once. Several
        /// usage-description constants share the value 3057, so those landing panels show the same
        /// usage text; giving one panel its own text means changing only its constant.
        /// </summary>
        private const int DepartmentTableSingleMetadataId = 2748;
        private const int DepartmentNumberTableSingleMetadataID = 2749;
        private const int LocationTableSingleMetadataId = 2750;
        private const int VendorTableSingleMetadataId = 2760;
        private const int PolicyTableSingleMetadataID = 2763;
        private const int ConfigurationLandingPanelDescriptionMetaDataID = 3059;
        private const int ConfigurationLandingPanelUsageDescriptionMetaDataID = 3057;
        private const int BaseDataLandingPanelDescriptionMetaDataID = 3079;
        private const int BaseDataLandingPanelUsageDescriptionMetaDataID = 3057;
        private const int DirectoryImporterLandingPanelDescriptionMetadataId = 6939;
        private const int DirectoryImporterLandingPanelUsageDescriptionMetadataId = 6942;
        private const int SystemHealthMonitorLandingPanelDescriptionMetadataId = 7286;
        private const int SystemHealthMonitorLandingPanelUsageDescriptionMetadataId = 7287;

        /// <summary>
        /// Help context ids are passed unchanged into the panel constructors as the panel's help
        /// id; nothing in this class interprets them.
        /// </summary>
        private const int DefaultLanguageConfigurationPanelHelpContextId = 1000;
        private const int DepartmentBaseDataConfigurationPanelHelpContextId = 1041;
        private const int DepartmentNumberBaseDataConfigurationPanelHelpContextId = 1042;
        private const int EmailConfigurationLandingPanelHelpContextId = 1002;
        private const int LocationBaseDataConfigurationPanelHelpContextId = 1043;
        private const int VendorBaseDataConfigurationPanelHelpContextId = 1057;
        private const int PolicyTableHelpContextId = 1044;
        /// <summary>
        /// These landing panels, and the three root panels below, all use -1 as their help id. Each
        /// has its own constant, so changing one affects only its panel.
        /// </summary>
        private const int ConfigurationLandingPanelHelpContextID = -1;
        private const int BaseDataLandingPanelHelpContextID = -1;
        private const int DirectoryImporterLandingPanelHelpContextId = 1150;
        private const int ImportSelectionLandingPanelHelpContextId = 1160;
        private const int SystemHealthMonitorLandingPanelHelpContextId = 1095;
        
        /// <summary>
        /// Each of the three groups below supplies the help id, description id and usage id for one
        /// root LandingConfigurationPanel: modules root, base-data root and auto-log root.
        /// </summary>
        private const int ModulesRootPanelHelpContextID = -1;
        private const int ModulesRootPanelDescriptionMetadataID = 3058;
        private const int ModulesRootPanelUsageDescriptionMetadataID = 3057;

        private const int BaseDataRootLandingPanelHelpContextID = -1;
        private const int BaseDataRootLandingPanelDescriptionMetadataID = 3078;
        private const int BaseDataRootLandingPanelUsageDescriptionMetadataID = 3057;

        private const int AutoLogDataRootPanelHelpContextID = -1;
        private const int AutoLogDataRootPanelDescriptionMetadataID = 4814;
        private const int AutoLogDataRootPanelUsageMetadataID = 3057;

        /// <summary>
        /// TableName values go into a ViewDefinition, the id column names are passed as the panel's
        /// key column, and ViewKey is set on the finished panel. The Get and Delete method names
        /// are used only where this factory builds its own DeleteBaseDataCommand, for department
        /// numbers and vendors, and are passed there as plain strings.
        /// </summary>
        private const string DepartmentTableName = "DEPT";
        private const string DepartmentId = "DEPT_ID";
        private const string DepartmentGetMethodName = "GetDepartment";
        private const string DepartmentViewKey = "BaseDataGrid.Department";
        private const string DepartmentNumberTableName = "USERLOOKUP3";
        private const string DepartmentNumberId = "ID";
        private const string DepartmentNumberGetMethodName = "GetDepartmentNumber";
        private const string DepartmentNumberDeleteMethodName = "DeleteDepartmentNumber";
        private const string DepartmentNumberViewKey = "BaseDataGrid.DepartmentNumber";
        private const string LocationTableName = "LOCATION";
        private const string LocationId = "ID";
        private const string LocationGetMethodName = "GetLocation";
        private const string LocationViewKey = "BaseDataGrid.Location";
        private const string PolicyTableName = "POLICY";
        private const string PolicyId = "POLICYID";
        /// <summary>
        /// Assigned to ViewDefinition.Filter for the policy grid, so only rows whose ISPUBLIC
        /// column equals 1 are listed.
        /// </summary>
        private const string PolicyViewFilter = "ISPUBLIC = 1"; // system defined policies
        /// <summary>
        /// This column and ISPUBLIC are added to the policy view's HiddenFields in
        /// CreatePolicyConfigurationPanel.
        /// </summary>
        private const string PolicyViewSecTree = "POLICY_SEC_TREE";
        private const string PolicyViewIsPublic = "ISPUBLIC";
        private const string PolicyViewKey = "BaseDataGrid.Policy";
        private const string VendorTableName = "VENDOR";
        private const string VendorId = "ID";
        private const string VendorGetMethodName = "GetVendor";
        private const string VendorDeleteMethodName = "DeleteVendor";
        private const string VendorViewKey = "BaseDataGrid.Vendor";

        /// <summary>
        /// Description id for the email landing panel. Its usage text reuses
        /// ConfigurationLandingPanelUsageDescriptionMetaDataID instead of having a constant of its
        /// own.
        /// </summary>
        private const int EmailConfigurationLandingPanelDescriptionMetadataId = 6232;

        /// <summary>
        /// Backing field for Instance. Because the constructor is private, Instance is the only way
        /// code outside this class can get a factory.
        /// </summary>
        private static AdministrationConfigurationPanelFactory _instance;

        /// <summary>
        /// Initializes a new AdministrationConfigurationPanelFactory instance
        /// </summary>
        private AdministrationConfigurationPanelFactory()
        {
            // no implementation
        }

        /// <summary>
        /// Gets the single instance of the AdministrationConfigurationPanelFactory.
        /// </summary>
        internal static AdministrationConfigurationPanelFactory Instance
        {
            // The first read creates the factory and stores it; every later read returns that
            // stored object.
            get
            {
                if (_instance == null)
                {
                    _instance = new AdministrationConfigurationPanelFactory();
                }
                return _instance;
            }
        }

        /// <summary>
        /// Gets the configuration panel defined by the descriptor.
        /// </summary>
        /// <param name="configurationPanelDescriptor">The configuration panel descriptor</param>
        /// <returns>Returns the configuration panel.</returns>
        public override IConfigurationPanel GetPanel(ConfigurationPanelDescriptor configurationPanelDescriptor)
        {
            // Matching is an exact, case-sensitive string comparison on PanelName. A name with no
            // case, including a null PanelName, falls to default and throws NotSupportedException,
            // so each new panel type needs its own case here. A null descriptor fails on this line
            // before any matching happens.
            switch (configurationPanelDescriptor.PanelName)
            {
                // Group and root nodes go through private helpers that merge the descriptor's data
                // with localized texts, an icon and a help id.
                case "ModuleRootConfigurationPanel":
                    return CreateModulesRootPanel(configurationPanelDescriptor);

                case "BaseDataRootConfigurationPanel":
                    return CreateBaseDataRootPanel(configurationPanelDescriptor);

                case "AutoLogDataPanel":
                    return CreateAutoLogDataRootPanel(configurationPanelDescriptor);

                case "AdministrationLandingConfigurationPanel":
                    return CreateAdministrationConfigurationLandingPanel(configurationPanelDescriptor);

                case "EmailConfigurationLandingPanel":
                    return CreateEmailConfigurationLandingPanel(configurationPanelDescriptor);

                case "DirectoryImporterLandingPanel":
                    return CreateDirectoryImporterLandingPanel(configurationPanelDescriptor);

                // Panels created with a parameterless constructor get nothing from the descriptor.
                // Its title, icon and children are not passed on to them.
                case "ClickOnceInstallation":
                    return new ClickOnceInstallation();

                case "DefaultLanguageConfigurationPanel":
                    return new DefaultLanguageConfigurationPanel();

                case "SmtpConfigurationPanel":
                    return new SmtpConfigurationPanel();

                case "EmailNotificationsConfigurationPanel":
                    return new EmailNotificationsConfigurationPanel();

                case "ChangeDBPasswordConfigurationPanel":
                    return new ChangeDBPasswordConfigurationPanel();
                
                case "RemoteControlConfigurationPanel":
                    return new RemoteControlConfigurationPanel();

                case "CheckForUpdatesConfigurationPanel":
                    return new CheckUpdatesConfigurationPanel();

                case "UserSynchConfigurationPanel":
                    return new UserSynchConfigurationPanel();

                case "SupportCenterConfigurationPanel":
                    return new SupportCenterConfigurationPanel();

                case "DataMigrationConfigurationPanel":
                    return new DataMigrationConfigurationPanel();

                // The case label is "SelfServiceConfig", not the class name, so descriptors must
                // carry exactly this string.
                case "SelfServiceConfig":
                    return new SelfServiceConfigurationPanel();

                // "AdminBaseDataPanel" is a landing panel; the cases after it build base-data grid
                // panels backed by a table view and commands.
                case "AdminBaseDataPanel":
                    return CreateAdministrationBaseDataConfigurationPanel(configurationPanelDescriptor);

                case "DepartmentBaseDataConfigurationPanel":
                    return CreateDepartmentConfigurationPanel(configurationPanelDescriptor);

                case "DepartmentNumberBaseDataConfigurationPanel":
                    return CreateDepartmentNumberConfigurationPanel(configurationPanelDescriptor);

                case "LocationBaseDataConfigurationPanel":
                    return CreateLocationConfigurationPanel(configurationPanelDescriptor);

                case "PolicyBaseDataConfigurationPanel":
                    return CreatePolicyConfigurationPanel(configurationPanelDescriptor);

                // Staff and user panels come from their own static CreateInstance methods rather
                // than a constructor. "StaffBaseDataConfigurationPanel" maps to
                // TechnicianConfigurationPanel.
                case "StaffBaseDataConfigurationPanel":
                    return TechnicianConfigurationPanel.CreateInstance();

                case "UserBaseDataConfigurationPanel":
                    return UserConfigurationPanel.CreateInstance();

                case "VendorBaseDataConfigurationPanel":
                    return CreateVendorConfigurationPanel(configurationPanelDescriptor);

                case "FieldMappingPanel":
                    return new FieldMappingPanel();

                case "LocationConfigurationPanel":
                    return new LocationConfigurationPanel();

                case "DirectoryImportSchedulePanel":
                    return new DirectoryImportSchedulePanel();

                case "TechnicianLicensePanel":
                    return new TechnicianLicensePanel();

                case "UserLicensePanel":
                    return new UserLicensePanel();

                // Of the panels created directly, only this one receives the descriptor's
                // ChildConfigurationPanelDescriptors.
                case "LicenseAllocationLandingPanel":
                    return new LicenseAllocationLandingPanel(
                        configurationPanelDescriptor.ChildConfigurationPanelDescriptors);

                case "SystemHealthMonitorLandingPanel":
                    return CreateSystemHealthMonitorLandingPanel(configurationPanelDescriptor);

                case "SystemHealthMonitorAutomatedSchedulePanel":
                    return new SystemHealthMonitorAutomatedSchedulePanel();

                // The panel name "SystemHealthItemsPanel" maps to the
                // SystemHealthMonitoredItemsPanel class; name and class differ.
                case "SystemHealthItemsPanel":
                    return new SystemHealthMonitoredItemsPanel();

                case "SystemHealthMonitorWorkOrderGenerationPanel":
                    return new SystemHealthMonitorWorkOrderGenerationPanel();

				case "OperatingHoursConfigurationPanel":
					return new OperatingHoursConfigurationPanel();

                // The message includes the unmatched name. A descriptor named "Foo" produces
                // "Unknown panel name: Foo".
                default:
                    throw new System.NotSupportedException("Unknown panel name: " + configurationPanelDescriptor.PanelName);
            }
        }

        /// <summary>
        /// Creates the landing panel for the modules root.
        /// </summary>
        /// <param name="configurationPanelDescriptor">The configuration panel descriptor.</param>
        private static IConfigurationPanel CreateModulesRootPanel(ConfigurationPanelDescriptor configurationPanelDescriptor)
        {
            // Constructor arguments, in order: name, title, help id, localized description,
            // localized usage, large image, the descriptor's small icon, and child descriptors.
            // The config_48 resource is converted with ToBitmap before it is passed.
            return new LandingConfigurationPanel(configurationPanelDescriptor.PanelName, configurationPanelDescriptor.Title,
                ModulesRootPanelHelpContextID, AdministrationAddIn.Instance.Localizer.GetLabelLocalized(ModulesRootPanelDescriptionMetadataID),
                AdministrationAddIn.Instance.Localizer.GetLabelLocalized(ModulesRootPanelUsageDescriptionMetadataID), 
                Application.TechnicianClient.AddIn.Administration.Properties.Resources.config_48.ToBitmap(),
                configurationPanelDescriptor.SmallIcon, configurationPanelDescriptor.ChildConfigurationPanelDescriptors);
        }

        /// <summary>
        /// Same form as the modules root panel, with the base-data root help id, description id and
        /// usage id, and the generic base-data icon converted with ToBitmap.
        /// </summary>
        private static IConfigurationPanel CreateBaseDataRootPanel(ConfigurationPanelDescriptor configurationPanelDescriptor)
        {
            return new LandingConfigurationPanel(configurationPanelDescriptor.PanelName, configurationPanelDescriptor.Title, 
                   BaseDataRootLandingPanelHelpContextID, 
                   AdministrationAddIn.Instance.Localizer.GetLabelLocalized(BaseDataRootLandingPanelDescriptionMetadataID), 
                   AdministrationAddIn.Instance.Localizer.GetLabelLocalized(BaseDataRootLandingPanelUsageDescriptionMetadataID), 
                   Application.TechnicianClient.AddIn.Administration.Properties.Resources.genericbasedataitem_48.ToBitmap(),
                   configurationPanelDescriptor.SmallIcon, 
                   configurationPanelDescriptor.ChildConfigurationPanelDescriptors);
        }

        /// <summary>
        /// Auto-log root panel. Unlike the two root panels above, its large image resource is
        /// passed as is, with no ToBitmap call.
        /// </summary>
        private static IConfigurationPanel CreateAutoLogDataRootPanel(ConfigurationPanelDescriptor configurationPanelDescriptor)
        {
            return new LandingConfigurationPanel(configurationPanelDescriptor.PanelName, configurationPanelDescriptor.Title,
                       AutoLogDataRootPanelHelpContextID,
                       AdministrationAddIn.Instance.Localizer.GetLabelLocalized(AutoLogDataRootPanelDescriptionMetadataID),
                       AdministrationAddIn.Instance.Localizer.GetLabelLocalized(AutoLogDataRootPanelUsageMetadataID),
                       Application.TechnicianClient.AddIn.Administration.Properties.Resources.AuditTrails_48x48,
                       configurationPanelDescriptor.SmallIcon,
                       configurationPanelDescriptor.ChildConfigurationPanelDescriptors);
        }
        /// <summary>
        /// Creates the landing panel for the administration configuration panel group.
        /// </summary>
        private static IConfigurationPanel CreateAdministrationConfigurationLandingPanel(
            ConfigurationPanelDescriptor configurationPanelDescriptor)
        {
            // The large icon admin_48 is shared with the "AdminBaseDataPanel" landing panel, so
            // changing the resource changes both panels.
            return new LandingConfigurationPanel(configurationPanelDescriptor.PanelName,
                                                 configurationPanelDescriptor.Title, ConfigurationLandingPanelHelpContextID,
                                                 AdministrationAddIn.Instance.Localizer.GetLabelLocalized(
                                                     ConfigurationLandingPanelDescriptionMetaDataID),
                                                 AdministrationAddIn.Instance.Localizer.GetLabelLocalized(ConfigurationLandingPanelUsageDescriptionMetaDataID),
                                                 Application.TechnicianClient.AddIn.Administration.Properties.Resources.admin_48.ToBitmap(),
                                                 configurationPanelDescriptor.SmallIcon,
                                                 configurationPanelDescriptor.ChildConfigurationPanelDescriptors);
        }

        /// <summary>
        /// Creates the landing panel for the email configuration panel group.
        /// </summary>
        private static IConfigurationPanel CreateEmailConfigurationLandingPanel(
                        ConfigurationPanelDescriptor configurationPanelDescriptor)
        {
            // Uses its own help id and description id, but takes its usage text from the
            // configuration landing panel's usage id. The image resource is passed without
            // conversion.
            return new LandingConfigurationPanel(configurationPanelDescriptor.PanelName,
                                                 configurationPanelDescriptor.Title, EmailConfigurationLandingPanelHelpContextId,
                                                 AdministrationAddIn.Instance.Localizer.GetLabelLocalized(
                                                     EmailConfigurationLandingPanelDescriptionMetadataId),
                                                 AdministrationAddIn.Instance.Localizer.GetLabelLocalized(ConfigurationLandingPanelUsageDescriptionMetaDataID),
                                                 Application.TechnicianClient.AddIn.Administration.Properties.Resources._3___email_config,
                                                 configurationPanelDescriptor.SmallIcon,
                                                 configurationPanelDescriptor.ChildConfigurationPanelDescriptors);
        }

        /// <summary>
        /// Creates the landing panel for the directory importer configuration panel group.
        /// </summary>
        private static IConfigurationPanel CreateDirectoryImporterLandingPanel(
                        ConfigurationPanelDescriptor configurationPanelDescriptor)
        {
            // Directory importer landing panel, with its own help, description and usage ids. Its
            // icon resource is converted with ToBitmap.
            return new LandingConfigurationPanel(configurationPanelDescriptor.PanelName,
                                                 configurationPanelDescriptor.Title, DirectoryImporterLandingPanelHelpContextId,
                                                 AdministrationAddIn.Instance.Localizer.GetLabelLocalized(
                                                 DirectoryImporterLandingPanelDescriptionMetadataId),
                                                 AdministrationAddIn.Instance.Localizer.GetLabelLocalized(
                                                 DirectoryImporterLandingPanelUsageDescriptionMetadataId),
                                                 Application.TechnicianClient.AddIn.Administration.Properties.Resources._64___import_and_sync.ToBitmap(),
                                                 configurationPanelDescriptor.SmallIcon,
                                                 configurationPanelDescriptor.ChildConfigurationPanelDescriptors);
        }

        /// <summary>
        /// Creates the landing panel for base data.
        /// </summary>
        private static IConfigurationPanel CreateAdministrationBaseDataConfigurationPanel(ConfigurationPanelDescriptor configurationPanelDescriptor)
        {
            // The description id is its own; the usage id holds 3057 like the root panels, and the
            // icon is admin_48 as in the administration landing panel.
            return new LandingConfigurationPanel(configurationPanelDescriptor.PanelName, configurationPanelDescriptor.Title,
                BaseDataLandingPanelHelpContextID, AdministrationAddIn.Instance.Localizer.GetLabelLocalized(BaseDataLandingPanelDescriptionMetaDataID),
                AdministrationAddIn.Instance.Localizer.GetLabelLocalized(BaseDataLandingPanelUsageDescriptionMetaDataID), 
                Application.TechnicianClient.AddIn.Administration.Properties.Resources.admin_48.ToBitmap(),
                configurationPanelDescriptor.SmallIcon, configurationPanelDescriptor.ChildConfigurationPanelDescriptors);
        }

        /// <summary>
        /// Creates the department configuration panel.
        /// </summary>
        /// <param name="configurationPanelDescriptor">The configuration panel descriptor.</param>
        private static IConfigurationPanel CreateDepartmentConfigurationPanel(ConfigurationPanelDescriptor configurationPanelDescriptor)
        {
            // The department view only names the table; it sets no filter and no hidden fields.
            ViewDefinition viewDefinition = new ViewDefinition
            {
                TableName = DepartmentTableName
            };
            // The create, open and delete commands are looked up by key in the module's Commands
            // collection and cast to the type each parameter needs. A command of another type
            // therefore raises InvalidCastException only when this panel is requested. ViewKey is
            // assigned by the object initializer after the constructor has run.
            return new BaseDataConfigurationPanel(configurationPanelDescriptor.PanelName, configurationPanelDescriptor.Title,
                AdministrationAddIn.Instance.Localizer.GetLabelLocalized(DepartmentTableSingleMetadataId), viewDefinition,
                (CreateEntityCommand)AdministrationAddIn.Instance.AdministrationModule.Commands["NewDepartment"],
                (OpenLookupTableEntityCommand)AdministrationAddIn.Instance.AdministrationModule.Commands["OpenDepartment"],
                (DeleteBaseDataCommand)AdministrationAddIn.Instance.AdministrationModule.Commands["DeleteDepartmentCommand"],
                DepartmentId, Application.TechnicianClient.AddIn.Administration.Properties.Resources.Departments_48x48,
                configurationPanelDescriptor.SmallIcon, DepartmentBaseDataConfigurationPanelHelpContextId)
            {
                ViewKey = DepartmentViewKey
            };
        }

        /// <summary>
        /// Creates the department number configuration panel.
        /// </summary>
        /// <param name="configurationPanelDescriptor">The configuration panel descriptor.</param>
        private static IConfigurationPanel CreateDepartmentNumberConfigurationPanel(ConfigurationPanelDescriptor configurationPanelDescriptor)
        {
            // Same view setup as the department panel, but the delete command is built here
            // instead of being taken from the module.
            ViewDefinition viewDefinition = new ViewDefinition
            {
                TableName = DepartmentNumberTableName
            };
            // A new DeleteBaseDataCommand is created on each call. It receives the module, the
            // AdministrationFactory type, the get and delete method names as strings, and the
            // default locked-object title and text ids.
            DeleteBaseDataCommand deleteCommand = new DeleteBaseDataCommand(AdministrationAddIn.Instance.AdministrationModule,
                typeof(BrariVan.Business.Administration.AdministrationFactory),
                DepartmentNumberGetMethodName, DepartmentNumberDeleteMethodName,
                DeleteBaseDataCommand.DefaultObjectLockedTitleID, DeleteBaseDataCommand.DefaultObjectLockedTextID);
            // The command is hooked to the shared handler, which turns the deletion into a
            // DepartmentNumberChanged event with change type Delete. Every call adds this
            // subscription to its own new command.
            deleteCommand.BaseDataDeleted += BaseDataWasDeletedHandler;
            // The locally built deleteCommand fills the delete-command slot; create and open still
            // come from the module's Commands.
            return new BaseDataConfigurationPanel(configurationPanelDescriptor.PanelName, configurationPanelDescriptor.Title,
                AdministrationAddIn.Instance.Localizer.GetLabelLocalized(DepartmentNumberTableSingleMetadataID), viewDefinition,
                (CreateEntityCommand)AdministrationAddIn.Instance.AdministrationModule.Commands["NewDepartmentNumber"],
                (OpenLookupTableEntityCommand)AdministrationAddIn.Instance.AdministrationModule.Commands["OpenDepartmentNumber"],
                deleteCommand, DepartmentNumberId, Application.TechnicianClient.AddIn.Administration.Properties.Resources.DepartmentNumbers_48x48,
                configurationPanelDescriptor.SmallIcon, DepartmentNumberBaseDataConfigurationPanelHelpContextId)
            {
                ViewKey = DepartmentNumberViewKey
            };
        }

        /// <summary>
        /// Creates the location configuration panel.
        /// </summary>
        /// <param name="configurationPanelDescriptor">The configuration panel descriptor.</param>
        private static IConfigurationPanel CreateLocationConfigurationPanel(ConfigurationPanelDescriptor configurationPanelDescriptor)
        {
            // Location grid over table LOCATION with key column ID. Create, open and delete all
            // come from the module's Commands, so no change event is raised on delete here.
            ViewDefinition viewDefinition = new ViewDefinition
            {
                TableName = LocationTableName
            };
            return new BaseDataConfigurationPanel(configurationPanelDescriptor.PanelName, configurationPanelDescriptor.Title,
                AdministrationAddIn.Instance.Localizer.GetLabelLocalized(LocationTableSingleMetadataId), viewDefinition,
                (CreateEntityCommand)AdministrationAddIn.Instance.AdministrationModule.Commands["NewLocation"],
                (OpenLookupTableEntityCommand)AdministrationAddIn.Instance.AdministrationModule.Commands["OpenLocation"],
                (DeleteBaseDataCommand)AdministrationAddIn.Instance.AdministrationModule.Commands["DeleteLocationCommand"],
                LocationId, Application.TechnicianClient.AddIn.Administration.Properties.Resources.Locations_48x48,
                configurationPanelDescriptor.SmallIcon, LocationBaseDataConfigurationPanelHelpContextId)
            {
                ViewKey = LocationViewKey
            };
        }

        /// <summary>
        /// Creates the policy configuration panel.
        /// </summary>
        /// <param name="configurationPanelDescriptor">The configuration panel descriptor.</param>
        private static IConfigurationPanel CreatePolicyConfigurationPanel(ConfigurationPanelDescriptor configurationPanelDescriptor)
        {
            // The policy view sets both the table and the row filter in its initializer.
            ViewDefinition viewDefinition = new ViewDefinition
            {
                TableName = PolicyTableName,
                Filter = PolicyViewFilter
            };
            // ISPUBLIC and POLICY_SEC_TREE are added to HiddenFields after construction.
            // HiddenFields is used without being created here, so the ViewDefinition must supply
            // it.
            viewDefinition.HiddenFields.Add(new FieldObject(PolicyViewIsPublic));
            viewDefinition.HiddenFields.Add(new FieldObject(PolicyViewSecTree));
            // The delete command is looked up under "DeleteSecurityPolicyCommand", and the help id
            // comes from PolicyTableHelpContextId.
            return new BaseDataConfigurationPanel(configurationPanelDescriptor.PanelName, configurationPanelDescriptor.Title,
                AdministrationAddIn.Instance.Localizer.GetLabelLocalized(PolicyTableSingleMetadataID), viewDefinition,
                (CreateEntityCommand)AdministrationAddIn.Instance.AdministrationModule.Commands["NewPolicy"],
                (OpenLookupTableEntityCommand)AdministrationAddIn.Instance.AdministrationModule.Commands["OpenPolicy"],
                (DeleteBaseDataCommand)AdministrationAddIn.Instance.AdministrationModule.Commands["DeleteSecurityPolicyCommand"],
                PolicyId, Application.TechnicianClient.AddIn.Administration.Properties.Resources.SecurityPolicies_48x48,
                configurationPanelDescriptor.SmallIcon, PolicyTableHelpContextId)
            {
                ViewKey = PolicyViewKey
            };
        }

        /// <summary>
        /// Creates the vendor configuration panel.
        /// </summary>
        /// <param name="configurationPanelDescriptor">The configuration panel descriptor.</param>
        private static IConfigurationPanel CreateVendorConfigurationPanel(ConfigurationPanelDescriptor configurationPanelDescriptor)
        {
            // The vendor panel follows the department number pattern: a table-only view and a
            // delete command it builds itself.
            ViewDefinition viewDefinition = new ViewDefinition
            {
                TableName = VendorTableName
            };
            // A new delete command for each vendor panel, built with the GetVendor and
            // DeleteVendor method names against AdministrationFactory.
            DeleteBaseDataCommand deleteCommand = new DeleteBaseDataCommand(AdministrationAddIn.Instance.AdministrationModule,
                typeof(BrariVan.Business.Administration.AdministrationFactory),
                VendorGetMethodName, VendorDeleteMethodName,
                DeleteBaseDataCommand.DefaultObjectLockedTitleID, DeleteBaseDataCommand.DefaultObjectLockedTextID);
            // The subscription makes a vendor deletion raise VendorChanged with change type Delete
            // on the module events.
            deleteCommand.BaseDataDeleted += BaseDataWasDeletedHandler;
            // The locally built deleteCommand is passed in; the key column is ID and the icon is
            // Vendors_48x48.
            return new BaseDataConfigurationPanel(configurationPanelDescriptor.PanelName, configurationPanelDescriptor.Title,
                AdministrationAddIn.Instance.Localizer.GetLabelLocalized(VendorTableSingleMetadataId), viewDefinition,
                (CreateEntityCommand)AdministrationAddIn.Instance.AdministrationModule.Commands["NewVendor"],
                (OpenLookupTableEntityCommand)AdministrationAddIn.Instance.AdministrationModule.Commands["OpenVendor"],
                deleteCommand, VendorId, Application.TechnicianClient.AddIn.Administration.Properties.Resources.Vendors_48x48,
                configurationPanelDescriptor.SmallIcon, VendorBaseDataConfigurationPanelHelpContextId)
            {
                ViewKey = VendorViewKey
            };
        }

        /// <summary>
        /// Creates the landing panel for system health monitor configuration panel.
        /// </summary>
        private IConfigurationPanel CreateSystemHealthMonitorLandingPanel(ConfigurationPanelDescriptor configurationPanelDescriptor)
        {
            // This is an instance method, unlike the other helpers, but it reads no instance
            // state. Its help, description and usage ids are all its own.
            return new LandingConfigurationPanel(configurationPanelDescriptor.PanelName,
                                                 configurationPanelDescriptor.Title, SystemHealthMonitorLandingPanelHelpContextId,
                                                 AdministrationAddIn.Instance.Localizer.GetLabelLocalized(
                                                 SystemHealthMonitorLandingPanelDescriptionMetadataId),
                                                 AdministrationAddIn.Instance.Localizer.GetLabelLocalized(
                                                 SystemHealthMonitorLandingPanelUsageDescriptionMetadataId),
                                                 Application.TechnicianClient.AddIn.Administration.Properties.Resources.SystemHealthMonitor_48x48,
                                                 configurationPanelDescriptor.SmallIcon,
                                                 configurationPanelDescriptor.ChildConfigurationPanelDescriptors);
        }

        /// <summary>
        /// call when a base data is deleted
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event args that contains the deleted base data type</param>
        private static void BaseDataWasDeletedHandler(object sender, BaseDataDeleteEventArgs e)
        {
            // Dispatches on the runtime type of the deleted entity. A DepartmentNumber raises
            // DepartmentNumberChanged, a Vendor raises VendorChanged, and any other type, or a
            // null Entity, is ignored because is returns false for null.
            if (e.Entity is DepartmentNumber)
            {
                // The as cast cannot give null here because the is check above already passed. The
                // original sender is forwarded with the Delete change type.
                AdministrationAddIn.Instance.AdministrationModule.Events.DepartmentNumberChanged(sender,
                    new DepartmentNumberChangeEventArgs(e.Entity as DepartmentNumber, BrariVan.Application.Framework.AOM.EditableObjectChangeType.Delete));
            }
            else if (e.Entity is Vendor)
            {
                // Same as the department number branch: the vendor is passed with change type
                // Delete, and the original sender is forwarded.
                AdministrationAddIn.Instance.AdministrationModule.Events.VendorChanged(sender,
                    new VendorChangeEventArgs(e.Entity as Vendor, BrariVan.Application.Framework.AOM.EditableObjectChangeType.Delete));

            }

        }
    }
}
