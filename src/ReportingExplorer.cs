/*
 * Hosts the reporting module in the main window. On initialize it ties five of the module's
 * commands (preview, export, delete, print, import) to this window and adds its navigation panel
 * to the module's navigation bar item. Each activation adds File, Edit and View menu entries and a
 * toolbar, creates the browse panel the first time, and then rechecks command states. Deactivation
 * removes the same entries. Menu handlers run commands through ExecuteCommand by name, so the
 * names in SetUpCommands, the menu registrations and the handlers must match. Closing closes the
 * parent form and then disposes the lazily created panels.
 */
using System;
using System.Windows.Forms;
using DevExpress.Xpo;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.Framework.WinForms.AOM;
using BrariVan.Application.TechnicianClient.AddIn.Administration.Properties;
using BrariVan.Business.Reporting;
using BrariVan.Core.BOM;
using BrariVan.Core.Search;
using BrariVan.Utility.Common.Logging;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    public class ReportingExplorer : BrariVanApplicationExplorer
    {
        /// <summary>
        /// Browse panel, created on the first ActivateCore and kept across later deactivations.
        /// BrowseControl returns it, so it is null until the explorer has been activated once.
        /// </summary>
        ReportingBrowsePanel _reportingBrowsePanel;
        /// <summary>
        /// Toolbar panel created on the first activation and handed to BuildToolbar again on every
        /// later activation.
        /// </summary>
        BrariVanToolStripPanel _standardToolStripPanel;
        /// <summary>
        /// Created on the first read of NavigationBarPanel, which InitializeCore triggers.
        /// </summary>
        UserControl _navigationBarPanel;

        internal ReportingExplorer(ApplicationModule module, CommandBarCollection commandBars) : base(module, commandBars)
        {
            HelpContextId = 9002;
            
        }

        #region Protected Methods

        protected override void InitializeCore()
        {
            SetUpCommands();
            MainNavigationBar mainNavigationBar = (MainNavigationBar)CommandBars[CommandBarName.MainNavigationBar];
            // The item is looked up by the module's name, so the main navigation bar must already
            // hold an item under that name.
            NavigationBarItem navigationBarItem = mainNavigationBar[Module.Name];
            NavigationBarItem = navigationBarItem;
            // Reading NavigationBarPanel here creates the ReportingNavigationBar on first use, so
            // the panel exists from initialization onward.
            mainNavigationBar.AddContainerControl(navigationBarItem, NavigationBarPanel);

        }

        #endregion

        #region Commands setup


        /// <summary>
        /// Repeats one pattern for five commands. It looks each command up by name and casts it to
        /// ReportingCommand, which throws InvalidCastException for any other type. It points the
        /// command's ApplicationWindow at this explorer, adds it to ExplorerCommands, and registers
        /// a CommandObserver under the same name. These names must match the ones later passed to
        /// ExecuteCommand and RegisterMenuItem.
        /// </summary>
        private void SetUpCommands()
        {

            ReportingCommand reportPreviewCommand = (ReportingCommand) Module.Commands["PreviewReport"];
            reportPreviewCommand.ApplicationWindow = this;
            CommandObserver reportPreviewCommandObserver = new CommandObserver(reportPreviewCommand);
            ExplorerCommands.Add(reportPreviewCommand);
            ExplorerCommandObservers.Add("PreviewReport", reportPreviewCommandObserver);


            ReportingCommand exportReportCommand = (ReportingCommand)Module.Commands["ExportReport"];
            exportReportCommand.ApplicationWindow = this;
            CommandObserver exportReportCommandObserver = new CommandObserver(exportReportCommand);
            ExplorerCommands.Add(exportReportCommand);
            ExplorerCommandObservers.Add("ExportReport", exportReportCommandObserver);

            ReportingCommand deleteReportCommand = (ReportingCommand) Module.Commands["DeleteReport"];
            deleteReportCommand.ApplicationWindow = this;
            CommandObserver deleteReportCommandObserver = new CommandObserver(deleteReportCommand);
            ExplorerCommands.Add(deleteReportCommand);
            ExplorerCommandObservers.Add("DeleteReport", deleteReportCommandObserver);

            ReportingCommand printReportCommand = (ReportingCommand)Module.Commands["PrintReport"];
            printReportCommand.ApplicationWindow = this;
            CommandObserver printReportCommandObserver = new CommandObserver(printReportCommand);
            ExplorerCommands.Add(printReportCommand);
            ExplorerCommandObservers.Add("PrintReport", printReportCommandObserver);

            ReportingCommand importReportCommand = (ReportingCommand) Module.Commands["ImportReport"];
            importReportCommand.ApplicationWindow = this;
            CommandObserver importReportCommandObserver = new CommandObserver(importReportCommand);
            ExplorerCommands.Add(importReportCommand);
            ExplorerCommandObservers.Add("ImportReport", importReportCommandObserver);
        }

        #endregion
        #region View methods

        protected override void ActivateCore()
        {
            SetupFileMenuItems(true);
            SetupEditMenuItems(true);
            SetupViewMenuItems(true);
            SetupToolbarItems(true);
            // The panel survives deactivation, so only the first activation creates it.
            if (ReportingBrowsePanel == null)
            {
                ReportingBrowsePanel = new ReportingBrowsePanel(this);
             
            }
            // Runs after the menus, toolbar and browse panel are in place, so each command's state
            // is checked against the explorer as it now stands.
            ExplorerCommands.ValidateCommandsState();
        }

        /// <summary>
        /// Undoes ActivateCore's menu and toolbar additions in the same order. The browse panel is
        /// kept and is released only in DisposeCore.
        /// </summary>
        protected override void DeactivateCore()
        {
            SetupFileMenuItems(false);
            SetupEditMenuItems(false);
            SetupViewMenuItems(false);
            SetupToolbarItems(false);

        }

        /// <summary>
        /// With doAdd true, inserts six File menu entries at fixed positions 1 to 6: print
        /// separator at 1, Preview at 2, Print (Ctrl+P) at 3, import separator at 4, Import at 5
        /// and Export at 6. Each index assumes the earlier inserts have already happened, so
        /// reordering these calls shifts the layout. With doAdd false, removes the same entries by
        /// name and unhooks their handlers.
        /// </summary>
        private void SetupFileMenuItems(bool doAdd)
        {

            MainMenuBar mainMenuBar = (MainMenuBar) CommandBars[CommandBarName.MainMenuBar];
            MenuBarItem fileMenu = mainMenuBar["File"];

            if (doAdd)
            {
                fileMenu.AddSeparator("PrintReportSeparator",1);

                int reportPreviewMenuItemIndex = 2;
                RegisterMenuItem(fileMenu, "File.PreviewReport", (int)BrariVan.Business.Reporting.Properties.WinFormsLabelString.winFormsControlPreviewReportToolStripMenu, Resources.previewreport, "PreviewReport", OnPreviewReport, Keys.None, reportPreviewMenuItemIndex); //"Previe&w Report...

                RegisterMenuItem(fileMenu, "File.PrintReport", (int) BrariVan.Business.Reporting.Properties.WinFormsLabelString.winFormsControlPrintReportToolStripMenu, Resources.print_report, "PrintReport", OnPrintReport, Keys.Control | Keys.P, 3); //&Print Report...

                fileMenu.AddSeparator("ImportReportSeparator",4);


                int importReportMenuItemIndex = 5;
                RegisterMenuItem(fileMenu, "File.ImportReport", (int)BrariVan.Business.Reporting.Properties.WinFormsLabelString.winFormsControlImportReportToolStripMenu, Resources.importreport, "ImportReport", OnImportReport, Keys.None, importReportMenuItemIndex); //&Import Report...

                int exportReportMenuItemIndex = 6;
                RegisterMenuItem(fileMenu, "File.ExportReport", (int)BrariVan.Business.Reporting.Properties.WinFormsLabelString.winFormsControlExportReportToolStripMenu, Resources.exportreport, "ExportReport", OnExportReport, Keys.None, exportReportMenuItemIndex); //&Export Report...
            }
            else
            {
                fileMenu.Remove("PrintReportSeparator");
                UnRegisterMenuItem(fileMenu, "File.PreviewReport", "PreviewReport", OnPreviewReport);
                UnRegisterMenuItem(fileMenu, "File.PrintReport", "PrintReport", OnPrintReport);
                fileMenu.Remove("ImportReportSeparator");
                UnRegisterMenuItem(fileMenu, "File.ImportReport", "ImportReport", OnImportReport);
                UnRegisterMenuItem(fileMenu, "File.ExportReport", "ExportReport", OnExportReport);
            }
        }

        /// <summary>
        /// Adds or removes a single Delete Report entry on the Edit menu, bound to the Delete key.
        /// The add and the remove use the same item key, command name and handler.
        /// </summary>
        private void SetupEditMenuItems(bool doAdd)
        {

            MainMenuBar mainMenuBar = (MainMenuBar) CommandBars[CommandBarName.MainMenuBar];
            MenuBarItem editMenu = mainMenuBar["Edit"];

            if (doAdd)
            {
                // The label id comes from ReportingMenuBarKeys here, unlike the enum ids used on the File menu.
                RegisterMenuItem(editMenu, "Edit.DeleteReport", ReportingMenuBarKeys.DeleteReportId, Resources.delete_report, "DeleteReport", OnDeleteReport, Keys.Delete);
            }
            else
            {
                UnRegisterMenuItem(editMenu, "Edit.DeleteReport", "DeleteReport", OnDeleteReport);
            }
        }

        /// <summary>
        /// The View.Toolbars entry is added on activation and removed by the same key on
        /// deactivation.
        /// </summary>
        private void SetupViewMenuItems(bool doAdd)
        {
            MainMenuBar mainMenuBar = (MainMenuBar)CommandBars[CommandBarName.MainMenuBar];
            MenuBarItem viewMenu = mainMenuBar["View"];
        
            if (doAdd)
            {
                viewMenu.Add("View.Toolbars", 534);
            }
            else
            {
                viewMenu.Remove("View.Toolbars");
            }
        }

        /// <summary>
        /// The toolbar panel is created once and built into the toolbar on each activation.
        /// Deactivation clears the toolbar through the manager but does not dispose the panel,
        /// which is kept until DisposeCore.
        /// </summary>
        private void SetupToolbarItems(bool doAdd)
        {
            if (doAdd)
            {
                if (_standardToolStripPanel == null)
                {
                    _standardToolStripPanel = new ReportingExplorerStandardToolStripPanel(this);
                }
                _toolbarManager.BuildToolbar(_standardToolStripPanel);
            }
            else
            {
                _toolbarManager.CleanUp();
            }

        }

        #endregion
        #region Close methods

        /// <summary>
        /// Closes the hosting form only when command bars exist, then disposes this explorer in
        /// either case.
        /// </summary>
        protected override void CloseCore()
        {
            if (CommandBars != null)
            {
                CommandBars.ParentForm.Close();
            }
            Dispose();
        }

        #endregion
        #region Dispose methods

        /// <summary>
        /// Base cleanup runs first. Each panel is then disposed and its field cleared, so a second
        /// dispose skips them.
        /// </summary>
        protected override void DisposeCore()
        {
            base.DisposeCore();
            if (_standardToolStripPanel != null)
            {
                _standardToolStripPanel.Dispose();
                _standardToolStripPanel = null;
            }
            if (_navigationBarPanel != null)
            {
                _navigationBarPanel.Dispose();
                _navigationBarPanel = null;
            }

            if (_reportingBrowsePanel != null)
            {
                _reportingBrowsePanel.Dispose();
                _reportingBrowsePanel = null;
            }
        }
        #endregion

        #region Public Properties

        public override UserControl BrowseControl
        {
            get { return ReportingBrowsePanel; }
        }
        /// <summary>
        /// Reads the grid straight from the browse panel field, so it needs ActivateCore to have
        /// created the panel first.
        /// </summary>
        public override object BrowseGrid
        {
            get { return _reportingBrowsePanel.ReportsGrid; }
        }
        /// <summary>
        /// Creates the navigation bar on the first read and returns that same instance until
        /// DisposeCore clears the field.
        /// </summary>
        public override UserControl NavigationBarPanel
        {
            get
            {
                if (_navigationBarPanel == null)
                {
                    _navigationBarPanel = new ReportingNavigationBar(this);
                }

                return _navigationBarPanel;
            }
        }

        public override EntityCollection Entities
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }

        public override EntityCollection SelectedEntities
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }

        public override ExplorerViewCollection Views
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }
        /// <summary>
        /// Lets other code replace the browse panel. DisposeCore disposes whatever instance is held
        /// here at that time.
        /// </summary>
        public ReportingBrowsePanel ReportingBrowsePanel { get => _reportingBrowsePanel; set => _reportingBrowsePanel = value; }

        #endregion

        #region Event handlers

        /// <summary>
        /// Each handler forwards to ExecuteCommand with the name registered in SetUpCommands. They
        /// are the callbacks that RegisterMenuItem and UnRegisterMenuItem hook and unhook.
        /// </summary>
        internal void OnPreviewReport(object sender, EventArgs e)
        {
            ExecuteCommand("PreviewReport");
        }

        internal void OnPrintReport(object sender, EventArgs e)
        {
            ExecuteCommand("PrintReport");
        }

        internal void OnDeleteReport(object sender, EventArgs e)
        {
            ExecuteCommand("DeleteReport");
        }

        internal void OnExportReport(object sender, EventArgs e)
        {
            ExecuteCommand("ExportReport");
        }

        internal void OnImportReport(object sender, EventArgs e)
        {
            ExecuteCommand("ImportReport");
        }

        #endregion
    }
}
