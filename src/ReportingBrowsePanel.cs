/*
 * Shows the reports of one module at a time in a grid and keeps the shared ReportingCommand state
 * (report list, active module, selected report) in step with the grid's focused row, so the
 * reporting explorer can enable or disable its preview, print and delete commands. The constructor
 * ties the context menu items and the import and delete commands to the explorer. BindPanelToData
 * then loads the module list, builds the report list, sets up the grid and only then hooks the
 * module selector. Each grid setup detaches and reattaches the view handlers, which replace the
 * Permanent and Local source values with localized labels. The panel also hosts one guided step,
 * which completes when the inventory module is chosen and is cancelled if the user moves to
 * another module's explorer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Drawing;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Drawing;
using DevExpress.XtraGrid.Localization;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Business.Reporting;
using ApplicationCommand=BrariVan.Application.Framework.AOM.ApplicationCommand;
using AuthorizationContext = BrariVan.Core.Security.AuthorizationContext;
using IComponent=System.ComponentModel.IComponent;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    public class ReportingBrowsePanel : BrariVanPanel, IGuidedStepHost
    {
        #region Fields

        /// <summary>
        /// Key of the audited asset configuration report, focused when the guided step selects the inventory module
        /// </summary>
        public static readonly String AuditedAssetConfigurationReportKey = "AU_R16aAuditedWSConfigbyWSID.rpt";
        /// <summary>
        /// Used as key, name and title of a temporary report added while the registry is empty, so
        /// the grid can initialize; RemovePlaceHolderFromListIfAdded takes it out again.
        /// </summary>
        private const string placeHolderString = "dummy";
        /// <summary>
        /// Format string for the grid filter; SetupGrid fills {0} with the module name, so module
        /// "Inv" gives "[Owner] = 'Inv' And [ReportType] = 'Standard'".
        /// </summary>
        private const string reportFilter = "[Owner] = '{0}' And [ReportType] = 'Standard'";
        /// <summary>
        /// Localizer key for the label shown in place of ReportSource.Local.
        /// </summary>
        private const int UserCreatedReportId = 3537;
        /// <summary>
        /// Metadata ids that ApplyMetadata hands to the parent form for the preview, print and
        /// delete menu items.
        /// </summary>
        private const int PreviewMenuItemMetadataId = 3505;
        private const int PrintMenuItemMetadataId = 3506;
        private const int DeleteMenuItemMetadataId = 3509;

        /// <summary>
        /// Grid field that FocusReportRow searches to turn a report key into a row handle.
        /// </summary>
        private const string ReportKeyFieldName = "Key";

        /// <summary>
        /// Assigned only by the explorer-taking constructor while TDE.IsRunning; command wiring,
        /// metadata and state validation all go through it.
        /// </summary>
        private ReportingExplorer _reportingExplorer;
        private ModuleProxyList _modules;
        /// <summary>
        /// _local and _system hold the localized labels that the cell, filter popup and filter
        /// panel handlers show instead of the ReportSource enum names.
        /// </summary>
        private string _local;
        private string _system;

        #endregion Fields

        #region Properties

        public BrariVanGrid ReportsGrid
        {
            get { return reportsGrid; }
        }
        #endregion Properties

        #region Constructors

        /// <summary>
        /// Builds only the designer controls; no explorer, labels or commands are set up.
        /// </summary>
        public ReportingBrowsePanel()
        {
            InitializeComponent();
        }

        public ReportingBrowsePanel(ReportingExplorer reportingExplorer)
        {
            InitializeComponent();

            // When TDE.IsRunning is false, only the controls are built and the explorer, labels
            // and command wiring stay unset.
            if (TDE.IsRunning)
            {
                _reportingExplorer = reportingExplorer;
                reportBrowseLayoutPanel.BackColor = ProfessionalColors.ToolStripPanelGradientEnd;
                reportsGrid.DoubleClick += reportsGrid_DoubleClick;

                // The casts below need the BrariVan localizer; another active localizer is replaced
                // rather than left to make those casts fail.
                if (!(GridLocalizer.Active is BrariVanGridLocalizer))
                {
                    GridLocalizer.Active = new BrariVanGridLocalizer();
                }

                //Localize the Permanent Report and Custom Report 
                _system = ((BrariVanGridLocalizer)GridLocalizer.Active).GetLocalizedString(GridStringKeys.PermanentReport);
                // The Local label comes from a numeric localizer key, while the Permanent label
                // uses a GridStringKeys value.
                _local = ((BrariVanGridLocalizer)GridLocalizer.Active).GetLocalizedString(UserCreatedReportId);

                SetUpCommands();
            }
        }

        #endregion Constructors

        #region Public Methods

        /// <summary>
        /// The explorer's import and delete commands trigger Reload. Each context menu item is
        /// added to its command's observer list so the explorer can switch it with the command
        /// state, and its Click goes to the matching explorer handler.
        /// </summary>
        private void SetUpCommands()
        {
            //Subscribe to Explorer Command Event
            _reportingExplorer.ExplorerCommands["ImportReport"].CommandExecuted += ImportReportCommandExecuted;

            //Subscribe to Explorer Command Event
            _reportingExplorer.ExplorerCommands["DeleteReport"].CommandExecuted += DeleteReportCommandExecuted;

            //subscribe to grid (context menu) "preview" command to dynamically activate the command.
            _reportingExplorer.ExplorerCommandObservers["PreviewReport"].Add(previewReportItem);
            previewReportItem.Click += _reportingExplorer.OnPreviewReport;

            //subscribe to grid (context menu) "print" command to dynamically activate the command.
            _reportingExplorer.ExplorerCommandObservers["PrintReport"].Add(printReportItem);
            printReportItem.Click += _reportingExplorer.OnPrintReport;
            
            previewReportItem.ShortcutKeys = Keys.Control | Keys.P;

            //subscribe to grid (context menu) "delete" command to dynamically activate the command.
            _reportingExplorer.ExplorerCommandObservers["DeleteReport"].Add(deleteReportItem);
            deleteReportItem.Click += _reportingExplorer.OnDeleteReport;

            deleteReportItem.ShortcutKeys = Keys.Delete;
        }

        private void DeleteReportCommandExecuted(object sender, CommandExecutionEventArgs e)
        {
            Reload();
        }

        private void ImportReportCommandExecuted(object sender, CommandExecutionEventArgs e)
        {
            Reload();
        }

        /// <summary>
        /// The grid is first bound to null and its focus cleared, then rebound to the shared report
        /// list. That order keeps the grid from holding a handle to a row the import or delete just
        /// removed.
        /// </summary>
        private void Reload()
        {
            //remove focused row handle. this is to eliminate the situation where the previously focus row is now removed from collection
            //but the grid is still refering to it.
            reportsGrid.RefreshData(null);
            reportsGrid.ActiveView.FocusedRowHandle = -1;

            //caution: this operation will override the any filters
            reportsGrid.RefreshData(ReportingCommand.Reports);
            // Focus was cleared above, so this normally leaves no report selected before the
            // explorer revalidates its commands.
            UpdateCommandState();
        }
        #endregion Public Methods

        #region Protected Methods

        /// <summary>
        /// Modules load first so the combo has a selection when SetupGrid builds its filter. The
        /// placeholder goes in before SetupGrid and comes out after it.
        /// </summary>
        protected override void BindPanelToData()
        {
            base.BindPanelToData();

            LoadModules();
            ApplyMetadata();
            // A fresh list is built over the registry on each bind and stored in the shared
            // ReportingCommand.Reports, which Reload, SetupGrid and the placeholder methods all
            // read.
            ReportingCommand.Reports = new ReportProxyList(AdministrationAddIn.Instance.ReportingModule.ReportsRegistry);
            AddPlaceHolderToListIfEmpty();

            SetupGrid();

            //remove temporary place holder
            RemovePlaceHolderFromListIfAdded();

            //hook up event handlers
            //allow binding adapters to do their job first
            moduleComboBox.SelectedIndexChanged += SelectedModuleChanged;
        }

        //for BrariVanMenuStrip updates
        private void ApplyMetadata()
        {
            BrariVanForm parentForm = _reportingExplorer.CommandBars.ParentForm as BrariVanForm;
            // Only a BrariVanForm can apply menu metadata; under any other parent the menu items
            // keep their designer text.
            if (parentForm != null)
            {
                parentForm.ApplyMetadata(previewReportItem, PreviewMenuItemMetadataId);
                parentForm.ApplyMetadata(printReportItem, PrintMenuItemMetadataId);
                parentForm.ApplyMetadata(deleteReportItem, DeleteMenuItemMetadataId);
            }
        }

        #endregion Protected Methods

        #region Private Methods

        /// <summary>
        /// Expects TDE.Modules to be non-empty, since the first entry is selected and becomes the
        /// active module.
        /// </summary>
        private void LoadModules()
        {
            _modules = new ModuleProxyList(TDE.Modules);
            moduleComboBox.DisplayMember = "DisplayName";
            moduleComboBox.ValueMember = "Name";
            moduleComboBox.DataSource = _modules;
            moduleComboBox.SelectedIndex = 0;
            ReportingCommand.ActiveModule = ((ModuleProxy)moduleComboBox.SelectedItem).Name;
        }

        /// <summary>
        /// Updates the active module first, so the grid rebuilt by SetupGrid filters on the newly
        /// chosen module.
        /// </summary>
        private void SelectedModuleChanged(object sender, EventArgs e)
        {
            ReportingCommand.ActiveModule = ((ModuleProxy)moduleComboBox.SelectedItem).Name;
            SetupGrid();
        }

        private void RemovePlaceHolderFromListIfAdded()
        {
            // Removes the entry only when it is the single item and carries the placeholder key; a
            // real one-report list is left alone. The grid is then rebound so the row disappears.
            if (ReportingCommand.Reports.Count == 1 && ReportingCommand.Reports[0].Key == placeHolderString)
            {
                ReportingCommand.Reports.RemoveAt(0);
                reportsGrid.RefreshData(ReportingCommand.Reports);
            }
        }

        //add a place holder to the list,
        //since "Reports.GetListObject()" of "PrimaryObject" public property could not
        //return a null value, otherwise grid will not be initialized
        private void AddPlaceHolderToListIfEmpty()
        {
            if (ReportingCommand.Reports.Count == 0)
            {
                ReportingCommand.Reports.Add(new ReportProxy(placeHolderString, placeHolderString, placeHolderString,
                                                         ReportType.Standard, ReportSource.None));
            }
        }

        /// <summary>
        /// Handlers are detached first, so resetting focus and reinitializing do not raise
        /// FocusedRowChanged partway through. Reattaching at the end keeps each handler subscribed
        /// once, even though this runs again on every module change.
        /// </summary>
        private void SetupGrid()
        {
            UnBindViewEvents();
            //remove focused row indicator in case view is empty (on refresh)
            reportsGrid.ActiveView.FocusedRowHandle = Int32.MinValue;
            reportsGrid.ActiveView.ClearSelection();

            //Can't be null at this point.
            string activeModuleName = moduleComboBox.SelectedItem != null
                                          ? ((ModuleProxy) moduleComboBox.SelectedItem).Name
                                          : string.Empty;

            // With no selected module the name is empty, giving "[Owner] = ''", which matches only
            // reports with an empty owner.
            reportsGrid.ActiveViewDefinition.Filter = string.Format(reportFilter, activeModuleName);
            
            reportsGrid.InitializeGrid(TDE.Credentials, ReportingCommand.Reports);
            UpdateCommandState();
         
            BindViewEvents();
        }

        /// <summary>
        /// Both selections are cleared and set again only when the focused handle is a data row
        /// holding a ReportProxy whose key is in the registry. A group row, no focus or a key
        /// missing from the registry leaves them null before the explorer validates its commands.
        /// </summary>
        private void UpdateCommandState()
        {
            //set reports in command state
            ReportingCommand.SelectedReport = null;
            ReportingCommand.SelectedReportProxy = null;

            if (reportsGrid.IsDataRow(reportsGrid.ActiveView.FocusedRowHandle))
            {
                var reportProxy = reportsGrid.ActiveView.GetRow(reportsGrid.ActiveView.FocusedRowHandle) as ReportProxy;
                if (reportProxy != null && AdministrationAddIn.Instance.ReportingModule.ReportsRegistry.Contains(reportProxy.Key))
                {
                    IReportConfig report = AdministrationAddIn.Instance.ReportingModule.ReportsRegistry[reportProxy.Key];

                    ReportingCommand.SelectedReport = report;
                    ReportingCommand.SelectedReportProxy = reportProxy;
                }
            }

            _reportingExplorer.ExplorerCommands.ValidateCommandsState();
        }

        /// <summary>
        /// Pairs with BindViewEvents; SetupGrid always calls this first, so repeated setups never
        /// stack duplicate handlers.
        /// </summary>
        private void UnBindViewEvents()
        {
            // Unbind the events CustomDrawCell and ShowFilterPopupListBox
            reportsGrid.ActiveView.CustomDrawCell -= ActiveView_CustomDrawCell;
            reportsGrid.ActiveView.ShowFilterPopupListBox -= ActiveView_ShowFilterPopupListBox;
            reportsGrid.ActiveView.CustomDrawFilterPanel -= ActiveView_CustomDrawFilterPanel;
            reportsGrid.ActiveView.FocusedRowChanged -= ActiveViewFocuseRowChanged;
        }

        private void BindViewEvents()
        {
            // Bind Events CustomDrawCell and ShowFilterPopupListBox
            reportsGrid.ActiveView.CustomDrawCell += ActiveView_CustomDrawCell;
            reportsGrid.ActiveView.ShowFilterPopupListBox += ActiveView_ShowFilterPopupListBox;
            reportsGrid.ActiveView.CustomDrawFilterPanel += ActiveView_CustomDrawFilterPanel;
            reportsGrid.ActiveView.FocusedRowChanged += ActiveViewFocuseRowChanged;
        }

        /// <summary>
        /// Builds the filter panel text from the view's formatted filter and swaps quoted enum
        /// names for the localized labels. It then widens the text bounds and moves the MRU button
        /// to match.
        /// </summary>
        private void ActiveView_CustomDrawFilterPanel(object sender, CustomDrawObjectEventArgs e)
        {
            var panelInfo = (GridFilterPanelInfoArgs)e.Info;
            if (panelInfo != null)
            {
                string displayText = reportsGrid.ActiveView.FormattedFilter(false, true);

                // Only quoted occurrences are replaced, so 'Permanent' inside the filter becomes
                // the quoted _system label and unquoted text is untouched.
                displayText = displayText.Replace(string.Format("'{0}'", ReportSource.Permanent), string.Format("'{0}'", _system));
                displayText = displayText.Replace(string.Format("'{0}'", ReportSource.Local), string.Format("'{0}'", _local));

                panelInfo.DisplayText = displayText;

                //set the bound of the text to be a position of reserved width
                int width = e.Appearance.CalcTextSize(e.Graphics, panelInfo.DisplayText, Int32.MaxValue).ToSize().Width + 50;
                
                panelInfo.TextBounds = new Rectangle(panelInfo.TextBounds.Location, new Size(width, panelInfo.TextBounds.Height));

                //set the location X of the button different according to text width
                var rect = panelInfo.MRUButtonInfo.Bounds;
                // The button's X is set to that width itself, so with the example above it starts
                // at 250 and keeps its own top, width and height.
                panelInfo.MRUButtonInfo.Bounds = new Rectangle(width, rect.Top, rect.Width, rect.Height);
            }

        }

        /// <summary>
        /// Renames the filter dropdown entries whose text is exactly an enum name, so the list
        /// shows the same labels as the cells.
        /// </summary>
        private void ActiveView_ShowFilterPopupListBox(object sender, FilterPopupListBoxEventArgs e)
        {
            foreach (var item in e.ComboBox.Items)
            {
                if (item is FilterItem)
                {
                    var filterItem = (FilterItem) item;
                    if (filterItem.Text == ReportSource.Permanent.ToString())
                    {
                        filterItem.Text = _system;
                    }
                    else if (filterItem.Text == ReportSource.Local.ToString())
                    {
                        filterItem.Text = _local;
                    }
                }
            }
        }

        /// <summary>
        /// Acts only on the ReportSource column and casts the cell value to ReportSource; values
        /// other than Permanent and Local keep their default text.
        /// </summary>
        private void ActiveView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (e.Column.FieldName.Equals("ReportSource"))
            {
                var reportSource = (ReportSource)e.CellValue;
                if (reportSource == ReportSource.Permanent)
                {
                    e.DisplayText = _system;
                }
                else if (reportSource == ReportSource.Local)
                {
                    e.DisplayText = _local;
                }
            }
        }

        private void ActiveViewFocuseRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            UpdateCommandState();
        }

        /// <summary>
        /// Previews only if the explorer currently has the command enabled, so double-clicking
        /// without a valid selection does nothing.
        /// </summary>
        private void reportsGrid_DoubleClick(object sender, EventArgs e)
        {
            if (_reportingExplorer.ExplorerCommands["PreviewReport"].Enabled)
            {
                _reportingExplorer.ExplorerCommands["PreviewReport"].Execute(null);
            }
        }

        /// <summary>
        /// Enter reuses the double-click path; marking it handled stops the grid from processing
        /// the key further.
        /// </summary>
        private void reportsGrid_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                reportsGrid_DoubleClick(sender, new EventArgs());
            }
        }

        #endregion Private Methods

        #region IGuidedStepHost Members

        /// <summary>
        /// Nothing happens when the step is performed; all the work is in the registered handlers.
        /// </summary>
        void IGuidedStepHost.PerformStep(GuidedStep guidedStep)
        {
        }

        /// <summary>
        /// For the module-dropdown step, anchors the balloon at the combo's bottom left and listens
        /// for module changes and explorer switches. Manual completion is allowed only if the
        /// inventory module is already selected. Any other step gets a descriptor with no control
        /// and centered anchors.
        /// </summary>
        BalloonDescriptor IGuidedStepHost.RegisterStepHandlers(GuidedStep guidedStep)
        {
            Control balloonPlacementControl = null;
            AnchorPosition anchorPosition = AnchorPosition.Center;
            Point offset = Point.Empty;
            BeakPosition beakPosition = BeakPosition.TopCenter;

            switch (guidedStep.FullName)
            {
                case @"ViewPredefinedReport.SelectInventoryInReportsByModuleDropDown":
                    balloonPlacementControl = moduleComboBox.Control;
                    anchorPosition = AnchorPosition.BottomLeft;
                    beakPosition = BeakPosition.BottomLeft;
                    moduleComboBox.SelectedIndexChanged += moduleComboBox_SelectedIndexChanged;
                    TDE.BeforeActiveExplorerChanged += TDE_BeforeActiveExplorerChanged;
                    guidedStep.AllowManualCompletion = ((ModuleProxy)moduleComboBox.SelectedItem).Name == "BrariVan.Application.TechnicianClient.AddIn.Inventory.InventoryModule";
                    break;
            }

            return new BalloonDescriptor(balloonPlacementControl, anchorPosition, offset, beakPosition);
        }

        /// <summary>
        /// Detaches the same two handlers and passes the guide on to the reporting module's
        /// navigation container, if that control is a step host. Other steps return null.
        /// </summary>
        IGuidedStepHost IGuidedStepHost.UnregisterStepHandlers(GuidedStep guidedStep)
        {
            IGuidedStepHost nextGuidedStepHost = null;

            switch (guidedStep.FullName)
            {
                case @"ViewPredefinedReport.SelectInventoryInReportsByModuleDropDown":
                    moduleComboBox.SelectedIndexChanged -= moduleComboBox_SelectedIndexChanged;
                    TDE.BeforeActiveExplorerChanged -= TDE_BeforeActiveExplorerChanged;
                    nextGuidedStepHost = ((MainNavigationBar)_reportingExplorer.CommandBars[CommandBarName.MainNavigation]).Items[@"BrariVan.Application.TechnicianClient.AddIn.Administration.ReportingModule"].ContainerControl as IGuidedStepHost;
                    break;
            }

            return nextGuidedStepHost;
        }

        /// <summary>
        /// Focuses whatever handle the key lookup returns and hands that handle back to the caller.
        /// </summary>
        private int FocusReportRow(string reportKey)
        {
            int handle = reportsGrid.ActiveView.GetRowHandleByValue(ReportKeyFieldName, reportKey);
            reportsGrid.ActiveView.FocusedRowHandle = handle;
            return handle;
        }

        /// <summary>
        /// Once the inventory module is chosen, the audited asset report row is focused before the
        /// step is marked complete.
        /// </summary>
        private void moduleComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (((ModuleProxy)moduleComboBox.SelectedItem).Name == "BrariVan.Application.TechnicianClient.AddIn.Inventory.InventoryModule")
            {
                FocusReportRow(AuditedAssetConfigurationReportKey);
                GuidedTaskManager.Instance.CompleteCurrentStep();
            }
        }

        /// <summary>
        /// Cancels the guided task only during the module-dropdown step, and only when an explorer
        /// in this panel's form is about to switch to a module other than reporting. Explorer
        /// changes in other forms are ignored.
        /// </summary>
        private void TDE_BeforeActiveExplorerChanged(object sender, ExplorerEventArgs e)
        {
            if (GuidedTaskManager.Instance.CurrentStep != null && e.Explorer.ParentForm == FindForm())
            {
                switch (GuidedTaskManager.Instance.CurrentStep.FullName)
                {
                    case "ViewPredefinedReport.SelectInventoryInReportsByModuleDropDown":
                        if (e.Explorer.Module.Name != "BrariVan.Application.TechnicianClient.AddIn.Administration.ReportingModule")
                        {
                            GuidedTaskManager.Instance.CancelCurrentTask();
                        }
                        break;
                }
            }
        }

        #endregion

        #region Component Designer generated code

        private System.ComponentModel.IContainer components;
        private TableLayoutPanel reportBrowseLayoutPanel;
        private BrariVanGrid reportsGrid;
        private TableLayoutOrganizer tableLayoutOrganizer1;
        private BrariVanLabeledComboBox moduleComboBox;
        private BrariVanContextMenuStrip gridContextMenu;
        private BrariVanToolStripMenuItem previewReportItem;
        private BrariVanToolStripMenuItem printReportItem;
        private ToolStripSeparator deleteSeparator;
        private BrariVanToolStripMenuItem deleteReportItem;

        /// <summary>
        /// Disposes the designer's component container, which owns the context menu and the layout
        /// organizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup run first by both constructors, so every control field exists before any
        /// wiring. It finishes by consolidating metadata ids and loading the grid's saved settings.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            MetadataContainer metadataContainer1 = new MetadataContainer();
            MetadataLinkableContainer metadataLinkableContainer1 = new MetadataLinkableContainer();
            ViewDefinition viewDefinition1 = new ViewDefinition();
            MetadataLinkableContainer metadataLinkableContainer2 = new MetadataLinkableContainer();
            MetadataLinkableContainer metadataLinkableContainer3 = new MetadataLinkableContainer();
            MetadataLinkableContainer metadataLinkableContainer4 = new MetadataLinkableContainer();
            MetadataContainer metadataContainer2 = new MetadataContainer();
            MetadataLeaf metadataLeaf1 = new MetadataLeaf();
            previewReportItem = new BrariVanToolStripMenuItem();
            printReportItem = new BrariVanToolStripMenuItem();
            deleteReportItem = new BrariVanToolStripMenuItem();
            reportsGrid = new BrariVanGrid();
            gridContextMenu = new BrariVanContextMenuStrip(components);
            deleteSeparator = new ToolStripSeparator();
            moduleComboBox = new BrariVanLabeledComboBox();
            reportBrowseLayoutPanel = new TableLayoutPanel();
            tableLayoutOrganizer1 = new TableLayoutOrganizer(components);
            gridContextMenu.SuspendLayout();
            reportBrowseLayoutPanel.SuspendLayout();
            SuspendLayout();
            // 
            // previewReportItem
            // 
            previewReportItem.Image = Properties.Resources.previewreport;
            previewReportItem.Name = "previewReportItem";
            previewReportItem.Size = new Size(152, 22);
            previewReportItem.Text = "Preview Report";
            // 
            // printReportItem
            // 
            printReportItem.Image = Properties.Resources.print_report;
            printReportItem.Name = "printReportItem";
            printReportItem.Size = new Size(152, 22);
            printReportItem.Text = "Print Report";
            // 
            // deleteReportItem
            // 
            deleteReportItem.Image = Properties.Resources.delete_report;
            deleteReportItem.Name = "deleteReportItem";
            deleteReportItem.Size = new Size(152, 22);
            deleteReportItem.Text = "Delete Report";
            // 
            // reportsGrid
            // 
            reportsGrid.AllowColumnMenu = false;
            reportsGrid.AllowCustomizing = false;
            reportsGrid.AllowFiltering = false;
            reportsGrid.AllowPreviewing = false;
            reportsGrid.AllowViewManagement = false;
            reportsGrid.AutoSaveViews = false;
            reportBrowseLayoutPanel.SetColumnSpan(reportsGrid, 2);
            reportsGrid.ContextMenuStrip = gridContextMenu;
            reportsGrid.Dock = DockStyle.Fill;
            reportsGrid.Location = new Point(0, 51);
            reportsGrid.Margin = new Padding(0, 10, 5, 0);
            metadataContainer1.ComponentName = "internalMenuStrip";
            metadataLinkableContainer1.ComponentName = null;
            metadataLinkableContainer1.Id = -1;
            metadataContainer1.MetadataIds.Add(metadataLinkableContainer1);
            reportsGrid.MetadataIds.Add(metadataContainer1);
            reportsGrid.MultiSelect = false;
            reportsGrid.Name = "reportsGrid";
            reportsGrid.Renderer.Source = null;
            reportsGrid.SaveSettings = true;
            reportsGrid.ShowAutoFilterRow = false;
            reportsGrid.ShowGroupPanel = false;
            reportsGrid.ShowIndicator = false;
            reportsGrid.ShowStatus = true;
            reportsGrid.Size = new Size(588, 282);
            reportsGrid.TabIndex = 1;
            viewDefinition1.TableName = "AllReports";
            reportsGrid.ViewDefinitions.Add(viewDefinition1);
            reportsGrid.ViewKey = "ReportingBrowse.ReportsGrid";
            reportsGrid.ViewManagementType = ViewManagementType.None;
            reportsGrid.KeyDown += reportsGrid_KeyDown;
            reportsGrid.ConsolidateMetadataIds();
            // 
            // gridContextMenu
            // 
            gridContextMenu.Items.AddRange(new ToolStripItem[] {
                previewReportItem,
                printReportItem,
                deleteSeparator,
                deleteReportItem});
            metadataLinkableContainer2.ComponentName = null;
            metadataLinkableContainer2.Id = -1;
            metadataLinkableContainer2.ThisComponent = previewReportItem;
            metadataLinkableContainer3.ComponentName = null;
            metadataLinkableContainer3.Id = -1;
            metadataLinkableContainer3.ThisComponent = printReportItem;
            metadataLinkableContainer4.ComponentName = null;
            metadataLinkableContainer4.Id = -1;
            metadataLinkableContainer4.ThisComponent = deleteReportItem;
            gridContextMenu.MetadataIds.Add(metadataLinkableContainer2);
            gridContextMenu.MetadataIds.Add(metadataLinkableContainer3);
            gridContextMenu.MetadataIds.Add(metadataLinkableContainer4);
            gridContextMenu.Name = "gridContextMenu";
            gridContextMenu.Size = new Size(153, 98);
            // 
            // deleteSeparator
            // 
            deleteSeparator.Name = "deleteSeparator";
            deleteSeparator.Size = new Size(149, 6);
            // 
            // moduleComboBox
            // 
            moduleComboBox.Caption = "Reports By Module";
            moduleComboBox.DataSource = null;
            moduleComboBox.Dock = DockStyle.Fill;
            moduleComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            moduleComboBox.ErrorIconAlignment = ErrorIconAlignment.MiddleRight;
            moduleComboBox.FormKey = null;
            moduleComboBox.HasPaddingForErrorIcon = false;
            moduleComboBox.Location = new Point(5, 5);
            moduleComboBox.Margin = new Padding(5, 5, 0, 0);
            moduleComboBox.Name = "moduleComboBox";
            moduleComboBox.Size = new Size(172, 36);
            moduleComboBox.TabIndex = 0;
            // 
            // reportBrowseLayoutPanel
            // 
            reportBrowseLayoutPanel.BackColor = SystemColors.Control;
            reportBrowseLayoutPanel.ColumnCount = 2;
            reportBrowseLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30F));
            reportBrowseLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 70F));
            reportBrowseLayoutPanel.Controls.Add(reportsGrid, 0, 1);
            reportBrowseLayoutPanel.Controls.Add(moduleComboBox, 0, 0);
            reportBrowseLayoutPanel.Dock = DockStyle.Fill;
            reportBrowseLayoutPanel.Location = new Point(0, 0);
            reportBrowseLayoutPanel.Margin = new Padding(0);
            reportBrowseLayoutPanel.Name = "reportBrowseLayoutPanel";
            reportBrowseLayoutPanel.RowCount = 2;
            reportBrowseLayoutPanel.RowStyles.Add(new RowStyle());
            reportBrowseLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            reportBrowseLayoutPanel.Size = new Size(593, 333);
            reportBrowseLayoutPanel.TabIndex = 0;
            // 
            // tableLayoutOrganizer1
            // 
            tableLayoutOrganizer1.IsSettingTabIndexes = true;
            // 
            // ReportingBrowsePanel
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(reportBrowseLayoutPanel);
            metadataContainer2.ComponentName = "BrariVanGrid";
            metadataContainer2.MetadataIds.Add(metadataContainer1);
            metadataContainer2.ThisComponent = reportsGrid;
            metadataLeaf1.ComponentName = "BrariVanLabeledComboBox";
            metadataLeaf1.Id = 6271;
            metadataLeaf1.ThisComponent = moduleComboBox;
            MetadataIds.Add(metadataContainer2);
            MetadataIds.Add(metadataLeaf1);
            Name = "ReportingBrowsePanel";
            Size = new Size(593, 333);
            ConsolidateMetadataIds();
            ((IPersistComponentSettings)reportsGrid).LoadComponentSettings();
            gridContextMenu.ResumeLayout(false);
            reportBrowseLayoutPanel.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
