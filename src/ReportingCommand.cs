/*
 * Command handlers, registered by name through CommandHandler, for exporting, deleting, importing,
 * previewing, printing and selecting reports, and for creating and opening report schedules. The
 * report commands derive from ReportingCommand, whose static members are shared by every report
 * command: the selected report configuration, its proxy, the active module name and the list of
 * available report proxies. SelectReportCommand sets the selection and active module, copies the
 * browse grid's filter and grouping into the report, then runs PreviewReportCommand through the
 * module's command table. Print and export then act on the same selection. Export and delete take
 * the key and source from SelectedReportProxy rather than SelectedReport, so both must be set for
 * them to act on the intended report. The schedule commands derive from entity commands, call
 * ValidateAdministratorAuthorization and edit a ReportSchedule in ReportScheduleDialog.
 */
namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    using System;
    using System.Windows.Forms;
    using BrariVan.Application.Framework.AOM;
    using BrariVan.Application.Framework.WinForms;
    using BrariVan.Business.Reporting;
    using BrariVan.Core.BOM.Reporting;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.Xpo;
    using BrariVan.Core.BOM;

    /// <summary>
    /// Base for the report commands. Because its selection state is static, a report chosen through
    /// one command is seen by every other report command.
    /// </summary>
    public abstract class ReportingCommand : ApplicationCommand
    {
        #region Properties

        /// <summary>
        /// A direct cast, so it throws InvalidCastException if the command was built with a module
        /// that is not a ReportingModule.
        /// </summary>
        protected ReportingModule ReportingModule { get { return (ReportingModule)Module; } }
        /// <summary>
        /// Backing field for SelectedReport, holding one selection shared by all report commands.
        /// </summary>
        private static IReportConfig _selectedReport;

        #endregion

        protected ReportingCommand(ApplicationModule module) : base(module)
        {
        }

        #region Static Members

        static ReportingCommand()
        {
            SelectedReportProxy = null;
        }

        /// <summary>
        /// Replacing the selection releases the old configuration's loaded document. For example,
        /// if A is selected with a loaded document and B is then selected, A.ReportDocument becomes
        /// null and B is stored. Assigning A again while it is already selected leaves its document
        /// in place.
        /// </summary>
        public static IReportConfig SelectedReport
        {
            get { return _selectedReport; }
            set
            {
                // The != tests are reference comparisons between interface values, so only a
                // different configuration object clears the old one's document. A null previous
                // selection, or one without a document, is simply overwritten.
                if (_selectedReport != null && _selectedReport != value && _selectedReport.ReportDocument != null)
                {
                    //this implies the reportConfig previously selected is outdated and will be recreated from new selection
                    _selectedReport.ReportDocument = null;
                }

                _selectedReport = value;
            }
        }

        /// <summary>
        /// Supplies the Key, Title and ReportSource that export and delete use. Delete also passes
        /// it to Reports.RemoveProxy.
        /// </summary>
        internal static ReportProxy SelectedReportProxy { get; set; }

        /// <summary>
        /// Module name given to CreateReportConfig when importing. SelectReportCommand.RunReport
        /// copies it from its ModuleName property.
        /// </summary>
        public static string ActiveModule { get; set; }

        /// <summary>
        /// Proxy list that import adds to and delete removes from. It must be assigned before
        /// either command runs, because both call it without a null check.
        /// </summary>
        internal static ReportProxyList Reports { get; set; }

        #endregion

        #region Overriden Members

        /// <summary>
        /// Report commands are enabled only while a report is selected. DeleteReportCommand narrows
        /// this check, and ImportReportCommand and SelectReportCommand bypass it.
        /// </summary>
        protected override bool IsEnablingPrerequisiteMet { get { return (SelectedReport != null); } }

        #endregion

        /// <summary>
        /// Copies the grid's filter into the report configuration, then its grouping. The
        /// configuration object is changed in place.
        /// </summary>
        protected static void ApplyGridParametersToReport(BrariVanGrid activeGrid, IReportConfig reportConfig)
        {
            GridInfoConverter.ApplyGridFilterToReport(activeGrid, reportConfig);
            GridInfoConverter.ApplyGridGroupingToReport(activeGrid, reportConfig);
        }
    }

    /// <summary>
    /// Saves the selected report to a file chosen by the user.
    /// </summary>
    [CommandHandler("ExportReport")]
    public sealed class ExportReportCommand : ReportingCommand
    {
        #region Constructors

        public ExportReportCommand(ApplicationModule module) : base(module)
        { }

        #endregion

        #region Overriden Members

        /// <summary>
        /// Each command's Clone builds a new instance bound to the same module and passes it to
        /// CloneProperties.
        /// </summary>
        public override object Clone()
        {
            ExportReportCommand command = new ExportReportCommand(Module);
            CloneProperties(command);
            return command;
        }

        protected override BrariVan.Framework.ErrorHandling.ErrorCode ErrorCode
        {
            get { return ReportingModuleErrorCode.ExportReport; }
        }

        /// <summary>
        /// If the user cancels the save dialog, nothing is written and args.Cancel is left
        /// unchanged.
        /// </summary>
        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            //Set report filter and proposed report name
            System.Windows.Forms.SaveFileDialog dlg = new System.Windows.Forms.SaveFileDialog();
            dlg.Filter = AdministrationAddIn.Instance.ReportingModule.ReportFilterString;
            // The proposed file name is the selected report's key. The extension offered comes
            // from the module's filter string.
            dlg.FileName = SelectedReport.ReportKey;

            // The Reporting instance is created only after the user confirms a path, and it is
            // disposed once the file is written.
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                using (Reporting reporting = ReportingFactory.GetInstance(TDE.Credentials))
                {
                    reporting.SaveReportToFile(SelectedReportProxy.Key, SelectedReportProxy.ReportSource, dlg.FileName);
                }
            }
        }

        #endregion
    }

    [CommandHandler("DeleteReport")]
    public sealed class DeleteReportCommand : ReportingCommand
    {
        #region Constructors

        public DeleteReportCommand(ApplicationModule module) : base(module)
        { }

        #endregion

        #region Overriden Members

        /// <summary>
        /// The &amp;&amp; stops evaluation when no report is selected, so ReportSource is read only
        /// from a non-null SelectedReport. Only plugin-sourced reports can be deleted.
        /// </summary>
        protected override bool IsEnablingPrerequisiteMet { get { return base.IsEnablingPrerequisiteMet && SelectedReport.ReportSource == ReportSource.Plugin; } }

        public override object Clone()
        {
            DeleteReportCommand command = new DeleteReportCommand(Module);
            CloneProperties(command);
            return command;
        }

        protected override BrariVan.Framework.ErrorHandling.ErrorCode ErrorCode
        {
            get { return ReportingModuleErrorCode.DeleteReport; }
        }

        /// <summary>
        /// Asks for confirmation, deletes the stored plugin report, then removes its proxy from
        /// Reports.
        /// </summary>
        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            const int deleteReportDialogMsgId = 1903;
            const int confirmationDialogTitleId = 1902;

            // string.Format inserts the proxy's Title into the localized message fetched by its
            // label id.
            string msg = string.Format(AdministrationAddIn.Instance.Localizer.GetLabelLocalized(deleteReportDialogMsgId),
                                       SelectedReportProxy.Title);

            System.Windows.Forms.DialogResult dlgResult = TDE.ShowDialog(msg,
                                                AdministrationAddIn.Instance.Localizer.GetLabelLocalized(
                                                    confirmationDialogTitleId),
                                                System.Windows.Forms.MessageBoxButtons.YesNo,
                                                System.Windows.Forms.MessageBoxIcon.
                                                    Exclamation);

            // Only a No answer cancels the command, and any other result goes on to delete the
            // report.
            if (dlgResult == System.Windows.Forms.DialogResult.No)
            {
                args.Cancel = true;
                return;
            }

            // The stored report is deleted before the proxy is removed, so if DeleteReport throws,
            // the list keeps the proxy. Any failure is rethrown as a ReportingModuleException
            // carrying the DeleteReport code and the report key.
            try
            {
                //Delete report
                using (Reporting reporting = ReportingFactory.GetInstance(TDE.Credentials))
                {
                    reporting.DeleteReport(SelectedReportProxy.Key, ReportSource.Plugin);
                }

                //Remove report from available reports
                Reports.RemoveProxy(SelectedReportProxy);
            }
            catch (Exception exc)
            {
                throw new ReportingModuleException(exc, ReportingModuleErrorCode.DeleteReport,
                                                   SelectedReportProxy.Key);
            }
        }

        #endregion
    }

    [CommandHandler("ImportReport")]
    public sealed class ImportReportCommand : ReportingCommand
    {
        #region Constructors

        public ImportReportCommand(ApplicationModule module) : base(module)
        { }

        #endregion

        #region Overriden Members

        /// <summary>
        /// Always enabled, because importing needs no existing selection.
        /// </summary>
        protected override bool IsEnablingPrerequisiteMet { get { return true; } }

        public override object Clone()
        {
            ImportReportCommand command = new ImportReportCommand(Module);
            CloneProperties(command);
            return command;
        }

        protected override BrariVan.Framework.ErrorHandling.ErrorCode ErrorCode
        {
            get { return ReportingModuleErrorCode.ImportReport; }
        }

        /// <summary>
        /// Loads a report file picked in ImportReportDialog, registers it as a standard plugin
        /// report and stores its bytes under its file name.
        /// </summary>
        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            // The dialog is disposed in the finally block on every path, including cancellation
            // and exceptions.
            ImportReportDialog dlg = new ImportReportDialog();

            try
            {
                if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    using (Reporting reporting = ReportingFactory.GetInstance(TDE.Credentials))
                    {
                                            //Create report configuration and update view
                        CrystalDecisions.CrystalReports.Engine.ReportDocument reportDoc =
                            new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        // The file is loaded into a ReportDocument so CreateReportConfig can build
                        // the configuration from it. The title comes from the dialog and the
                        // module from ActiveModule.
                        reportDoc.Load(dlg.SelectedReportFile);
                        IReportConfig reportConfig = reporting.CreateReportConfig(ReportType.Standard,
                                                                                  ReportSource.Plugin, reportDoc,
                                                                                  dlg.SelectedReportTitle,
                                                                                  ReportingCommand.ActiveModule);

                        // The list key is the bare file name, for example "Sales.rpt" from
                        // "C:\r\Sales.rpt". The stored report is added under the same key.
                        string key = System.IO.Path.GetFileName(dlg.SelectedReportFile);
                        // The proxy is added to the in-memory list before the file bytes are
                        // stored through AddReport, and both use the same key.
                        Reports.AddProxy(reportConfig, key);
                        reporting.AddReport(key, ReportSource.Plugin, System.IO.File.ReadAllBytes(dlg.SelectedReportFile));
                    }


                }
                else
                {
                    args.Cancel = true;
                    return;
                }
            }
            finally
            {
                dlg.Dispose();
            }
        }

        #endregion
    }

    /// <summary>
    /// Creates a new report schedule through ReportScheduleDialog in Add mode.
    /// </summary>
    [CommandHandler("NewReportSchedule")]
    public sealed class NewReportScheduleCommand : CreateEntityCommand
    {
        public NewReportScheduleCommand(ApplicationModule module)
            : base(module)
        { }

        /// <summary>
        /// Gets the instance's error code.
        /// </summary>
        protected override BrariVan.Framework.ErrorHandling.ErrorCode ErrorCode
        {
            get { return ReportingModuleErrorCode.NewReportSchedule; }
        }

        public override object Clone()
        {
            NewReportScheduleCommand command = new NewReportScheduleCommand(Module);
            this.CloneProperties(command);
            return command;
        }

        /// <summary>
        /// Both schedule commands authorize through ValidateAdministratorAuthorization rather than
        /// through a report selection.
        /// </summary>
        protected override void AuthorizeCommand()
        {
            ValidateAdministratorAuthorization();
        }

        /// <summary>
        /// Called once preconditions have been met.  Commands are responsible for ensuring that prerequisites have been met.
        /// </summary>
        protected override void ExecuteCore(object sender, BrariVan.Application.Framework.AOM.CommandExecutionEventArgs args)
        {
            // The dialog receives this new schedule instance, and on OK that same instance becomes
            // NewEntity.
            ReportSchedule reportSchedule = new ReportSchedule();
            using (ReportScheduleDialog dlg = new ReportScheduleDialog(reportSchedule, EditableObjectChangeType.Add))
            {
                DialogResult result = dlg.ShowDialog();
                if (result == DialogResult.OK)
                {
                    this.NewEntity = reportSchedule;
                }
                else
                {
                    // On any result other than OK, NewEntity is cleared and the command is
                    // cancelled.
                    this.NewEntity = null;
                    args.Cancel = true;
                }

            }
        }
    }

    /// <summary>
    /// Loads the schedule identified by EntityId and opens it in ReportScheduleDialog in Edit mode.
    /// </summary>
    [CommandHandler("OpenReportSchedule")]
    public sealed class OpenReportScheduleCommand : OpenLookupTableEntityCommand
    {
        public OpenReportScheduleCommand(ApplicationModule module)
            : base(module)
        { }


        /// <summary>
        /// Gets the instance's error code.
        /// </summary>
        protected override BrariVan.Framework.ErrorHandling.ErrorCode ErrorCode
        {
            get { return ReportingModuleErrorCode.OpenReportSchedule; }
        }

        public override object Clone()
        {
            OpenReportScheduleCommand command = new OpenReportScheduleCommand(Module);
            this.CloneProperties(command);
            return command;
        }

        protected override void AuthorizeCommand()
        {
            ValidateAdministratorAuthorization();
        }
        /// <summary>
        /// Called once preconditions have been met.  Commands are responsible for ensuring that prerequisites have been met.
        /// </summary>
        protected override void ExecuteCore(object sender, BrariVan.Application.Framework.AOM.CommandExecutionEventArgs args)
        {
            ReportSchedule reportSchedule = GetSchedule();

            using (ReportScheduleDialog dlg = new ReportScheduleDialog(reportSchedule, EditableObjectChangeType.Edit))
            {
                DialogResult result = dlg.ShowDialog();

                // A null args is tolerated, and only a non-OK result with args present sets
                // Cancel.
                if (result != DialogResult.OK && args != null)
                {
                    args.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Opens a new DB session with the current credentials, connects it, and fetches the
        /// schedule for EntityId through the reporting module's service.
        /// </summary>
        private ReportSchedule GetSchedule()
        {
            BrariVan.Core.DataAccess.DBSession session = 
                BrariVan.Core.DataAccess.DBSession.OpenNew(TDE.Credentials);
            try
            {
                // session is reassigned to the connected session, so the using block disposes that
                // session and the finally block closes it. If Connect throws, the finally block
                // closes the original session instead.
                using (session = session.Connect())
                {
                    return AdministrationAddIn.Instance.ReportingModule.Service.GetReportSchedule(session, EntityId);
                }
            }
            finally
            {
                session.Close();
            }
        }
    }

    /// <summary>
    /// Shows the selected report in a modeless CrystalReportRenderForm.
    /// </summary>
    [CommandHandler("PreviewReport")]
    public sealed class PreviewReportCommand : ReportingCommand
    {
        #region Constructors

        public PreviewReportCommand(ApplicationModule module)
            : base(module)
        { }

        #endregion

        #region Overriden Members

        public override object Clone()
        {
            PreviewReportCommand command = new PreviewReportCommand(Module);
            CloneProperties(command);
            return command;
        }

        protected override BrariVan.Framework.ErrorHandling.ErrorCode ErrorCode
        {
            get { return ReportingModuleErrorCode.PreviewReport; }
        }

        /// <summary>
        /// The form is built under a wait cursor, then shown without blocking. After that it is
        /// disposed by RenderForm_FormClosed, not by this method.
        /// </summary>
        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            CrystalReportRenderForm renderForm = null;

            try
            {
                using (new WaitCursor())
                {
                    renderForm = new CrystalReportRenderForm(SelectedReport);
                    // Subscribing before Show means the close handler is always in place to
                    // dispose the form.
                    renderForm.FormClosed += new System.Windows.Forms.FormClosedEventHandler(RenderForm_FormClosed);
                }
                renderForm.Show();
            }
            catch (ReportInitializationException exc)
            {
                // On any exception the half-built form is disposed here, because the close handler
                // will never run for it.
                if (renderForm != null)
                {
                    renderForm.Dispose();
                }
                // Initialization errors are shown to the user and not rethrown, so they do not
                // pass through the command's error handling.
                TDE.ShowErrorDialog(exc);
            }
            catch (Exception exc)
            {
                if (renderForm != null)
                {
                    renderForm.Dispose();
                }
                // Other failures are wrapped with the PreviewReport code and the selected report.
                throw new ReportingModuleException(exc, ReportingModuleErrorCode.PreviewReport, SelectedReport);
            }
        }

        /// <summary>
        /// Unsubscribes before disposing, so the form no longer references this command. A sender
        /// of another type is ignored.
        /// </summary>
        private void RenderForm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            CrystalReportRenderForm previewForm = sender as CrystalReportRenderForm;
            if (previewForm != null)
            {
                previewForm.FormClosed -= RenderForm_FormClosed;
                
                previewForm.Dispose();
            }
        }

        #endregion
    }

    /// <summary>
    /// Prints the selected report through a render form that is never shown.
    /// </summary>
    [CommandHandler("PrintReport")]
    public sealed class PrintReportCommand : ReportingCommand
    {
        #region Constructors

        public PrintReportCommand(ApplicationModule module) : base(module)
        { }

        #endregion

        #region Overriden Members

        public override object Clone()
        {
            PrintReportCommand command = new PrintReportCommand(Module);
            CloneProperties(command);
            return command;
        }

        protected override BrariVan.Framework.ErrorHandling.ErrorCode ErrorCode
        {
            get { return ReportingModuleErrorCode.PrintReport; }
        }

        /// <summary>
        /// The form exists only to reach its ReportViewer. The finally block disposes it on
        /// success, after an initialization error and after a wrapped failure.
        /// </summary>
        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            CrystalReportRenderForm renderForm = null;
            
            try
            {
                using (new WaitCursor())
                {
                    renderForm = new CrystalReportRenderForm(SelectedReport);
                }
                // Prints through the form's ReportViewer without showing the form.
                renderForm.ReportViewer.PrintReport();
            }
            catch (ReportInitializationException exc)
            {
                TDE.ShowErrorDialog(exc);
            }
            catch (Exception exc)
            {
                throw new ReportingModuleException(exc, ReportingModuleErrorCode.PrintReport, SelectedReport);
            }
            finally
            {
                if (renderForm != null)
                {
                    renderForm.Dispose();
                }
            }
        }

        #endregion
    }

    /// <summary>
    /// Lets the user pick a report for the active explorer's module, then previews it.
    /// </summary>
    [CommandHandler("SelectReport")]
    public sealed class SelectReportCommand : ReportingCommand
    {
        protected override BrariVan.Framework.ErrorHandling.ErrorCode ErrorCode
        {
            get { return ReportingModuleErrorCode.SelectReport; }
        }

        /// <summary>
        /// Backing field for ModuleName. RunReport copies it into the shared ActiveModule, which
        /// import later uses as the module for new reports.
        /// </summary>
        private string _moduleName;

        public string ModuleName
        {
            get { return _moduleName; }
            set { _moduleName = value; }
        }

        /// <summary>
        /// Always enabled, because this command is how a report gets selected.
        /// </summary>
        protected override bool IsEnablingPrerequisiteMet {get { return true; }}

        #region Constructors

        public SelectReportCommand(ApplicationModule module)
            : base(module)
        { }

        #endregion

        #region Overriden Members

        public override object Clone()
        {
            SelectReportCommand command = new SelectReportCommand(Module);
            CloneProperties(command);
            return command;
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            // The dialog receives the active explorer's module name, while ActiveModule is taken
            // from ModuleName.
            SelectReportDialog dlg = new SelectReportDialog(TDE.ActiveExplorer.Module.Name);

            // The report runs only on OK with a chosen configuration. Otherwise the selection is
            // unchanged and args.Cancel is not set.
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK && dlg.ReportConfig != null)
            {
                RunReport(dlg.ReportConfig);
            }
        }

        #endregion

        private void RunReport(IReportConfig config)
        {
            // Setting the selection first clears the previously selected configuration's document
            // through the SelectedReport setter.
            ReportingCommand.SelectedReport = config;
            ReportingCommand.ActiveModule = _moduleName;
            // When the browse grid is not a BrariVanGrid, the report runs without grid filter or
            // grouping.
            BrariVanGrid grid = TDE.ActiveExplorer.BrowseGrid as BrariVanGrid;
            // The filter and grouping are written into the configuration before the preview builds
            // its render form from it.
            if (grid != null)
            {
                ApplyGridParametersToReport(grid, config);
            }

            // The preview command is looked up by name. If the entry is missing or of another
            // type, the method ends without preview or error.
            PreviewReportCommand cmd = AdministrationAddIn.Instance.ReportingModule.Commands["PreviewReport"] as PreviewReportCommand;
            if (cmd != null)
            {
                // Runs the preview command with a null argument, and that command reads the
                // selection set above.
                cmd.Execute(null);
            }
        }        
    }
}
