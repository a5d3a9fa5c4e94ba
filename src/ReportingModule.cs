/*
 * Provides the reporting module. It sets its visibility from a security check, supplies its
 * commands and explorer, and lazily loads a registry of report configurations through a reporting
 * service built from the session credentials. The registry loads on first read and is copied into
 * a title-sorted array that feeds per-module context menus. Menu choices, the default-print path
 * and PrintEntityReport all finish the same way: they store the chosen report and module in static
 * ReportingCommand properties and execute the PreviewReport command. It also adds the reporting
 * configuration panels when the administration console loads, and disposes the service and the
 * registry on teardown.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.AOM.Database;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration.Properties;
using BrariVan.Business.Reporting;
using BrariVan.Business.Reporting.Logging;
using BrariVan.Business.Reporting.Properties;
using BrariVan.Core.BOM;
using BrariVan.Core.Security;
using BrariVan.Utility.Common;
using BrariVan.Utility.Common.Logging;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    public sealed class ReportingModule : ApplicationModule
    {
        #region constants
        /// <summary>
        /// The type's full name, passed to the base constructor as the module key.
        /// </summary>
        public static readonly string Key = typeof(ReportingModule).FullName;
        /// <summary>
        /// ReportFilterString joins this description and the pattern below in description|pattern
        /// form.
        /// </summary>
        private const string _reportFilterString = "Crystal Report Files (*.rpt)";
        private const string _reportFileExtension = "*.rpt";
        private const int NameMetadataIdValue = 546; 
        private const int MenuNameMetadataIdValue = 1366;
        private const string PrintDefaultMenuItemName = "Print Default";
        private const string PrintReportMenuItemName = "Print Report...";
        /// <summary>
        /// Index of Print Default in the default menu. That menu holds three items (Print Default,
        /// Print Report... and a separator), so any item past index 2 is a report.
        /// </summary>
        private const int DefaultPrintReportMenuItem = 0;
        private const int DefaultMenuItemsCount = 3;
        /// <summary>
        /// GetCustomReportKey inserts this suffix before the file extension.
        /// </summary>
        private const string CustomReportKeySuffix = "_custom";
        
        private const int ReportingLandingPanelTitleMetaDataID = 8898;
        private const int ScheduledReportsPanelTitleMetadataId = 8895;
        #endregion
        #region ApplicationModule Members

        public override int NameMetadataId
        {
            get { return MenuNameMetadataIdValue; }
        }

        public override int MenuNameMetadataId
        {
            get { return MenuNameMetadataIdValue; }
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Label id for the localized filter description. The constant text is passed alongside it.
        /// </summary>
        private int _reportFilterMetaDataId = 3522;

        /// <summary>
        /// Gets the report filter string.
        /// </summary>
        /// <value>The report filter string.</value>
        public string ReportFilterString
        {
            // Produces "<localized description>|*.rpt", the description/pattern pair format of a
            // Windows Forms file dialog Filter.
            get { return string.Format("{0}|{1}", AddIn.Localizer.GetLabelLocalized(_reportFilterMetaDataId, _reportFilterString), _reportFileExtension); }
        }

        /// <summary>
        /// Gets a value indicating whether the reports are loaded.
        /// </summary>
        /// <value><c>true</c> if [Reports are loaded]; otherwise, <c>false</c>.</value>
        public bool ReportsAreLoaded
        {
            // Reading ReportsRegistry here starts a load if none has succeeded yet, so this check
            // can cost a service call. False means no registry could be loaded.
            get { return ReportsRegistry != null; }
        }

        /// <summary>
        /// Title-sorted copy of the registry, filled right after a successful load.
        /// BuildReportsMenuForModule reads it only after ReportsAreLoaded is true, which guarantees
        /// it has been set.
        /// </summary>
        private BrariVan.Business.Reporting.IReportConfig[] _sortedReportsRegistry;
        /// <summary>
        /// Gets the reports registry, loading it and building its sorted copy on first use.
        /// </summary>
        /// <value>The reports registry.</value>
        public ReportsRegistry ReportsRegistry
        {
            get
            {
                // Loading is retried on every read while the field is null, because LoadReports
                // logs a failure and leaves it null. The sorted copy is made only once a load
                // succeeds.
                if (_reportsRegistry == null) 
                {
                    LoadReports();
                    if (_reportsRegistry != null)
                    {
                        SortReports();
                    }
                }
                return _reportsRegistry;
            }
        }

        /// <summary>
        /// Sorts the reports.
        /// </summary>
        private void SortReports()
        {
            // Copies into an array sized to the registry's count and sorts that copy, leaving the
            // registry's own order untouched. FindPrintingReport still searches the original
            // order.
            _sortedReportsRegistry = new BrariVan.Business.Reporting.IReportConfig[_reportsRegistry.Count];
            _reportsRegistry.CopyTo(_sortedReportsRegistry, 0);
            Array.Sort(_sortedReportsRegistry,new ReportConfigComparer());
        }

        /// <summary>
        /// Compares IReportConfig objects, for an internal sort.
        /// </summary>
        private class ReportConfigComparer : System.Collections.IComparer
        {
            #region IComparer Members

            /// <summary>
            /// Orders by Title, ignoring case under the invariant culture, so "audit" sorts before
            /// "Billing". Any pair where either side is not an IReportConfig compares as equal.
            /// </summary>
            int System.Collections.IComparer.Compare(object x, object y)
            {
                BrariVan.Business.Reporting.IReportConfig a = x as BrariVan.Business.Reporting.IReportConfig;
                BrariVan.Business.Reporting.IReportConfig b = y as BrariVan.Business.Reporting.IReportConfig;
                if (a != null && b != null)
                    return string.Compare(a.Title, b.Title, StringComparison.InvariantCultureIgnoreCase);
                return 0;

            }

            #endregion
        }
        private BrariVan.Business.Reporting.ReportsRegistry _reportsRegistry;

        #region BrariVan.Business.Reporting.Service
        /// <summary>
        /// Created from TDE.Credentials on the first read of Service, and disposed and cleared in
        /// DisposeCore.
        /// </summary>
        private BrariVan.Business.Reporting.Reporting _service;
        public BrariVan.Business.Reporting.Reporting Service
        {
            get { return _service ?? (_service = ReportingFactory.GetInstance(TDE.Credentials)); }
        }
        #endregion
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ReportingModule"/> class.
        /// </summary>
        /// <param name="addIn">The add in.</param>
        public ReportingModule(ApplicationAddIn addIn) : base(Key, addIn)
        {
        }

        #endregion

        #region ApplicationModule Members

        /// <summary>
        /// Called when this component is initializing.
        /// </summary>
        protected override void InitializeCore()
        {
            // Visibility is decided once here. CreateExplorer returns null when the user lacks
            // permission to view reports.
            IsVisible = TDE.Security.IsAuthorizedForExecution(ReportingSecurableOperations.ViewReport);

            // Panel registration waits for the console load event instead of running during
            // initialization.
            AdministrationAddIn.Instance.AdministrationModule.Events.AdministrationConsoleLoad += Events_AdministrationConsoleLoad;
        }

        private void Events_AdministrationConsoleLoad(object sender, System.EventArgs e)
        {
            RegisterConfigurationPanels();
        }

        /// <summary>
        /// Builds a three-level tree: the landing panel holds the scheduled-reports panel, which
        /// holds the schedule monitor and schedule editor panels. The tree is then attached under
        /// the ModuleRootConfigurationPanel descriptor, which must already be registered under that
        /// name.
        /// </summary>
        private void RegisterConfigurationPanels()
        {
            ConfigurationPanelDescriptor reportingLandingPanelDescriptor = new ConfigurationPanelDescriptor(
                ReportingConfigurationPanelFactory.Instance,
                "ReportingLandingConfigurationPanel",
                ReportingLandingPanelTitleMetaDataID,
                Resources.reports_16x16);

            // The scheduled-reports image is converted to an Icon through its HICON handle, while
            // the landing panel uses its resource as it is.
            ConfigurationPanelDescriptor scheduledReportsPanelDescriptor = new ConfigurationPanelDescriptor(
                ReportingConfigurationPanelFactory.Instance,
                "ScheduledReportsPanel",
                ScheduledReportsPanelTitleMetadataId,
                System.Drawing.Icon.FromHandle(Resources.ScheduledReports_16x16.GetHicon()));

            ConfigurationPanelDescriptor reportScheduleMonitorPanelDescriptor =
                ReportScheduleMonitorAutomatedSchedulePanel.GetDescriptor();
            scheduledReportsPanelDescriptor.ChildConfigurationPanelDescriptors.Add(reportScheduleMonitorPanelDescriptor);

            ConfigurationPanelDescriptor reportScheduleRegistryEditorPanelDescriptor =
                ReportSchedulesPanel.GetDescriptor();
            scheduledReportsPanelDescriptor.ChildConfigurationPanelDescriptors.Add(reportScheduleRegistryEditorPanelDescriptor);

            reportingLandingPanelDescriptor.ChildConfigurationPanelDescriptors.Add(scheduledReportsPanelDescriptor);

            ConfigurationPanelDescriptor moduleConfigurationPanelDescriptor
                = AdministrationAddIn.Instance.ConfigurationPanelDescriptors["ModuleRootConfigurationPanel"];

            moduleConfigurationPanelDescriptor.ChildConfigurationPanelDescriptors.Add(reportingLandingPanelDescriptor);

        }
        #endregion
        /// <summary>
        /// Creates the registry through Service only when none exists and logs how long it took.
        /// Any exception is logged and swallowed, leaving the field null so that ReportsRegistry
        /// tries again later.
        /// </summary>
        private void LoadReports()
        {
            if (_reportsRegistry == null)
            {
                try
                {
                    Stopwatch sw = new Stopwatch();
                    _reportsRegistry = Service.CreateReportsRegistry();
                    BrariVan.Utility.Common.Logging.Log.Timing("Created reports registry in " + sw.Stop().ElapsedSeconds() + "secs.");

                }
                catch (Exception ex)
                {
                    BrariVan.Utility.Common.Logging.Log.Error(ex,
                        "Problems loading reports registry.");
                }
            }
        }


        /// <summary>
        /// Called when this component is loading commands.
        /// </summary>
        protected override void LoadCommands()
        {
            // Later lookups such as Commands["PreviewReport"] cast with as, so a lookup that
            // yields another type gives null and the caller does nothing.
            Commands.Add(new PreviewReportCommand(this));
            Commands.Add(new DeleteReportCommand(this));
            Commands.Add(new ExportReportCommand(this));
            Commands.Add(new PrintReportCommand(this));
            Commands.Add(new ImportReportCommand(this));
            Commands.Add(new SelectReportCommand(this));
            Commands.Add(new NewReportScheduleCommand(this));
            Commands.Add(new OpenReportScheduleCommand(this));
        }

        /// <summary>
        /// Register secureable operations.
        /// </summary>
        public override void RegisterSecureableOperations()
        {
            // The operations are stored on the module before they are registered with the security
            // service.
            SecureableOperations = ReportingSecurableOperations.Instance.Operations;
            TDE.Security.RegisterSecurableOperations(SecureableOperations);
        }

        /// <summary>
        /// Called when this component is creating explorer.
        /// </summary>
        /// <param name="commandBars">The command bars collection.</param>
        /// <returns></returns>
        public override IExplorer CreateExplorer(CommandBarCollection commandBars)
        {
            if (IsVisible == false)
            {
                return null;
            }

            return new ReportingExplorer(this, commandBars);
        }

        /// <summary>
        ///  Called to create the navigation bar item.
        /// </summary>
        /// <returns>navigation bar item</returns>
        public override NavigationBarItem CreateNavigationBarItem()
        {
            return new NavigationBarItem(this, Resources.reports_24x24);
        }

        /// <summary>
        /// Called when this component is being disposed.
        /// </summary>
        protected override void DisposeCore()
        {
            // The service is disposed and cleared before the registry it created is disposed.
            if (_service != null)
            {
                _service.Dispose();
                _service = null;
            }
            TearDownReportsRegistry();
        }
        /// <summary>
        /// Used internally when the AOM is exiting to properly dispose external services,
        /// contexts and caches that the module has loaded.
        /// </summary>
        private void TearDownReportsRegistry()
        {
            if (_reportsRegistry != null)
            {
                _reportsRegistry.Dispose();
            }
        }
        #region Helpers for Reports Menus

        /// <summary>
        /// Gets the default reports menu. Used when building the contextual popup menu for module.
        /// </summary>
        /// <returns></returns>
        private static BrariVanContextMenuStrip GetDefaultReportsMenu()
        {
            // Each call builds a fresh menu whose first three items are Print Default, Print
            // Report... and a separator. BuildReportsMenuForModule relies on those positions.
            return new BrariVanContextMenuStrip
            {
                Items =
                    {
                        BuildItem(PrintDefaultMenuItemName, OnPrintDefault),
                        BuildItem(PrintReportMenuItemName, OnSelectReport),
                        new System.Windows.Forms.ToolStripSeparator()
                    }
            };
        }

        /// <summary>
        /// Builds the item.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="callback">The callback.</param>
        /// <returns></returns>
        private static BrariVanToolStripMenuItem BuildItem(string name, EventHandler callback)
        {
            // The display text also serves as the item's Name.
            return new BrariVanToolStripMenuItem(name, null, callback) { Name=name };
        }

        /// <summary>
        /// The item text is the report title, the config rides in Tag for OnReportSelected, and
        /// Name is numbered by position, so the first report added is named ReportsMenuItem0.
        /// </summary>
        private BrariVanToolStripMenuItem CreateReportsMenuItem(BrariVan.Business.Reporting.IReportConfig configItem, int nameIndex)
        {
            const string NameFormatter = "ReportsMenuItem{0}";
            return new BrariVanToolStripMenuItem(configItem.Title,null, OnReportSelected)
            {
                Tag = configItem,
                Name = string.Format(NameFormatter, nameIndex)
            };
        }

        #endregion

        /// <summary>
        /// Gets the key to request an user customized report.
        /// According to our standards the user customized versions of the reports have the _custom suffix.
        /// </summary>
        /// <param name="reportKey">Report key.</param>
        /// <returns>Existing report key with _custom suffix.</returns>
        public static string GetCustomReportKey(string reportKey)
        {
            // Inserts the suffix before the extension, so "WorkOrder.rpt" gives
            // "WorkOrder_custom.rpt". Path.GetFileNameWithoutExtension drops any directory part,
            // so "reports\WorkOrder.rpt" also gives "WorkOrder_custom.rpt".
            return Path.GetFileNameWithoutExtension(reportKey) + CustomReportKeySuffix + Path.GetExtension(reportKey);
        }

        /// <summary>
        /// Finds the first report configuration for specified module that is marked as for Printing.
        /// </summary>
        /// <returns>Report configuration to use for printing by default.</returns>
        public static IReportConfig FindPrintingReport(string moduleName)
        {
            // A null or empty name returns null without touching the registry.
            if(string.IsNullOrEmpty(moduleName))
            {
                return null;
            }

            // Searches the unsorted registry through the module instance. It returns the first
            // config whose Owner equals moduleName by case-sensitive ordinal comparison and whose
            // type is StatementOfWork, or null if none matches.
            return AdministrationAddIn.Instance.ReportingModule.ReportsRegistry.FirstOrDefault(
              config => moduleName.Equals(config.Owner) && config.ReportType == ReportType.StatementOfWork);
        }

        /// <summary>
        /// Gets the contextual reports menu for the module.
        /// </summary>
        /// <param name="moduleName">Module name the menu is requested for.</param>
        /// <returns>Module's report contextual menu.</returns>
        public BrariVanContextMenuStrip BuildReportsMenuForModule(string moduleName)
        {
            BrariVanContextMenuStrip menu = GetDefaultReportsMenu();

            // With no module name or no loaded reports, the default menu is returned unchanged.
            if (!string.IsNullOrEmpty(moduleName) && ReportsAreLoaded && ReportsRegistry.Count != 0)
            {
                const int maxReportsCount = 15;
                int numReports = 0;
                // Adds only reports owned by this module that have a non-empty title, in title
                // order. The count is checked after each add, so the loop stops once numReports
                // reaches 16, which caps it at 16 report items.
                foreach (var config in _sortedReportsRegistry)
                {
                    if (moduleName.Equals(config.Owner) && !string.IsNullOrEmpty(config.Title))
                    {
                        menu.Items.Add(CreateReportsMenuItem(config, numReports++));
                        if (numReports > maxReportsCount) 
                        {
                            break;
                        }
                    }
                }
                // Print Default is shown only when the module has a StatementOfWork report. The
                // separator at index 2 is shown only when the item count exceeds the three
                // defaults, that is, when at least one report follows it.
                menu.Items[DefaultPrintReportMenuItem].Visible = FindPrintingReport(moduleName) != null;
                menu.Items[2].Visible = menu.Items.Count > DefaultMenuItemsCount;
            }

            return menu;
        }

        /// <summary>
        /// Prints the default report.
        /// </summary>
        public static void PrintDefaultReport(string moduleName)
        {
            // Does nothing when the module has no printing report or when PreviewReport is not a
            // PreviewReportCommand.
            IReportConfig config = FindPrintingReport(moduleName);

            if (config != null)
            {
                PreviewReportCommand previewCmd = AdministrationAddIn.Instance.ReportingModule.Commands["PreviewReport"] as PreviewReportCommand;
                if (previewCmd != null)
                {
                    // The report and the module are passed through static ReportingCommand
                    // properties, set just before Execute(null).
                    ReportingCommand.SelectedReport = config;
                    ReportingCommand.ActiveModule = moduleName;
                    previewCmd.Execute(null);
                }
            }
        }


        /// <summary>
        /// Handles the <see cref="E:SelectReport"/> event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private static void OnSelectReport(object sender, EventArgs e)
        {
            SelectReportCommand cmd = AdministrationAddIn.Instance.ReportingModule.Commands["SelectReport"] as SelectReportCommand;
            if (cmd != null)
            {
                cmd.Execute(null);
            }
        }

        /// <summary>
        /// Handles the OnPrintDefault event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private static void OnPrintDefault(object sender, EventArgs e)
        {
            // Uses the active explorer's module name, so the default report follows whichever
            // module is showing.
            PrintDefaultReport(TDE.ActiveExplorer.Module.Name);
        }

        /// <summary>
        /// Called when report is selected.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void OnReportSelected(object sender, EventArgs e)
        {
            // Ignores a sender that is not a BrariVanToolStripMenuItem, and an item whose Tag
            // holds no report config.
            var menuItem = sender as BrariVanToolStripMenuItem;
            if (menuItem != null)
            {
                BrariVan.Business.Reporting.IReportConfig config = menuItem.Tag as BrariVan.Business.Reporting.IReportConfig;
                if (config != null)
                {
                    ReportingCommand.SelectedReport = config;
                    ReportingCommand.ActiveModule = TDE.ActiveExplorer.Module.Name;
                    PreviewReportCommand reportCommand = Commands["PreviewReport"] as PreviewReportCommand;
                    if (reportCommand != null)
                    {
                        reportCommand.Execute(null);
                    }
                }
            }
        }

        #region single-selection entityReports Convenience methods

        public void PrintEntityReport(string reportKey, string idColumnName, int selectedId)
        {
            // Wraps the single id in a collection so that both overloads share one path.
            IdCollection idCol = new IdCollection(); idCol.Add(selectedId);
            this.PrintEntityReport(reportKey, idColumnName, idCol);
        }

        /// <summary>
        /// Preview and print Entity report.
        /// </summary>
        /// <param name="reportKey">The report key.</param>
        /// <param name="idColumnName">The id column name.</param>
        /// <param name="selectedIds">Ids of the entities.</param>
        public void PrintEntityReport(string reportKey, string idColumnName, IdCollection selectedIds)
        {
            // Does nothing when the registry cannot be loaded.
            if (ReportsAreLoaded)
            {
                // The using block disposes the WaitCursor on every exit, including the early
                // returns below.
                using (WaitCursor cursor = new WaitCursor())
                {
                    BrariVan.Business.Reporting.IReportConfig config = null;
                    // A customized variant wins when it is registered. For key "Job.rpt",
                    // "Job_custom.rpt" is used if the registry contains it; otherwise the plain
                    // key is kept.
                    string customReportKey = GetCustomReportKey(reportKey);
                    if (ReportsRegistry.Contains(customReportKey))
                    {
                        reportKey = customReportKey;
                    }
                    if (ReportsRegistry.Contains(reportKey))
                    {
                        config = ReportsRegistry[reportKey];
                    }
                    else
                    {
                        // A key missing from the registry is logged, and the method returns
                        // without showing anything.
                        BrariVan.Utility.Common.Logging.Log.Error(string.Format("Report {0} was not found in the ReportsRegistry.", reportKey));
                        return;
                    }
                    // On first use the report document is initialized with the session token, and
                    // an initialization failure is shown to the user and ends the call. A report
                    // that is already initialized is refreshed instead.
                    if (!config.IsInitialized)
                    {
                        try
                        {
                            this.Service.InitializeReportDocument(config, TDE.Credentials.Token);
                        }
                        catch (ReportInitializationException initEx)
                        {
                            TDE.ShowErrorDialog(initEx);
                            return;
                        }

                    }
                    else
                    {
                        config.RefreshReport();
                    }
                    // Apply report limiting filters.
                    if (selectedIds.Count > 0)
                    {
                        // Each id becomes an EqualsTo filter on idColumnName, joined with OR, so
                        // ids 4 and 9 select rows where that column is 4 or 9. Ids are formatted
                        // with the invariant culture, and an empty collection applies no filter.
                        ReportFilterFieldList filters = new ReportFilterFieldList();
                        filters.AddRange(selectedIds.Select(
                                             id =>
                                             new ReportFilterField(idColumnName, typeof(int),
                                                                   ReportFilterField.FilterOperator.EqualsTo,
                                                                   id.ToString(CultureInfo.InvariantCulture),
                                                                   ReportFilterField.FilterOperator.OR)));
                        config.UpdateFilteredBy(filters);
                    }
                    // As with menu selections, the report and the active module are set on the
                    // static properties before PreviewReport runs.
                    PreviewReportCommand reportCommand = Commands["PreviewReport"] as PreviewReportCommand;
                    if (reportCommand != null)
                    {
                        ReportingCommand.SelectedReport = config;
                        ReportingCommand.ActiveModule = TDE.ActiveExplorer.Module.Name;
                        reportCommand.Execute(null);
                    }
                }
            }
        }

        #endregion
    }
}
