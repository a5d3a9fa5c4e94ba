/*
 * Defines an abstract administration panel that lists change-log rows from a table chosen by a
 * subclass and opens a detail dialog for the selected row. Subclasses supply the title,
 * description, help and detail-description metadata ids, the table name, and the panel the dialog
 * shows. PreBindPanelToData points the designer's view at that table before the base binding runs.
 * BindPanelToData then initializes the grid and hooks cell drawing so change codes appear as
 * localized words. Save and Cancel do nothing.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.ExceptionReporting;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM;
using BrariVan.Core.SessionManagement;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    public abstract partial class AutoLogAdminConsolePanel : BrariVanConfigurationPanel, IConfigurationPanel
    {
        private string _insertedLocalizedString;
        private string _deletedLocalizedString;
        /// <summary>
        /// Nothing here assigns this, so it stays false unless a subclass sets it; while false, the
        /// View Details item is disabled and double-click does nothing.
        /// </summary>
        protected bool _isAuditTrailLicensed;
        private const int InsertedMetadataId = 4870;
        private const int DeletedMetadataId = 4871;
        /// <summary>
        /// The designer also links this id to the View Details menu item.
        /// </summary>
        private const int ViewDetailMenuItemMetadataId = 1882;

        protected abstract int PanelTitleMetadataId { get; }
        protected abstract int PanelDescriptionMetadataId { get; }
        protected abstract int PanelHelpContextId { get; }
        protected abstract string TableName { get; }
        protected abstract int DetailViewerDescriptionMetadataId { get; }
        protected abstract BrariVanPanel CreateAutoLogPanel(AutoLogDetailViewerDialog autologDetailViewer, int entityId);

        public AutoLogAdminConsolePanel()
        {
            InitializeComponent();
            // The title comes from the subclass's metadata id, so the same constructor serves
            // every table-specific panel.
            Title = AdministrationAddIn.Instance.Localizer.GetLabelLocalized(PanelTitleMetadataId);
            SetMetadataId(autoLogDescriptionLabel, PanelDescriptionMetadataId);
            SetMetadataId(viewDetailsToolStripMenuItem, ViewDetailMenuItemMetadataId);
        }

        /// <summary>
        /// Loaded on first use and cached, so drawing many cells queries the localizer once; a null
        /// result would be fetched again on the next draw.
        /// </summary>
        private string InsertedLocalizedString
        {
            get
            {
                if (_insertedLocalizedString == null)
                {
                    _insertedLocalizedString = AdministrationAddIn.Instance.Localizer.GetLabelLocalized(InsertedMetadataId);
                }
                return _insertedLocalizedString;
            }
        }

        private string DeletedLocalizedString
        {
            get
            {
                if (_deletedLocalizedString == null)
                {
                    _deletedLocalizedString = AdministrationAddIn.Instance.Localizer.GetLabelLocalized(DeletedMetadataId);
                }
                return _deletedLocalizedString;
            }
        }

        public void Save()
        {
        }

        public void Cancel()
        {
        }

        protected override void PreBindPanelToData()
        {
            // The designer's single view definition names a default table, so it must be swapped
            // before base binding loads data.
            autoLogDataGrid.ViewDefinitions[0].TableName = TableName;
            // Appending the table name gives each subclass its own key, for example
            // "HelpDeskAutoLogGrid" followed by the table name.
            autoLogDataGrid.ViewKey += TableName;
            base.PreBindPanelToData();
            HelpContextId = PanelHelpContextId;
        }

        protected override void BindPanelToData()
        {
            base.BindPanelToData();
            // The handler can only be attached once InitializeGrid has run; the cast assumes the
            // active view is a GridView.
            autoLogDataGrid.InitializeGrid(TDE.Credentials);
            ((GridView)(autoLogDataGrid.ActiveView)).CustomDrawCell += new RowCellCustomDrawEventHandler(ActiveView_CustomDrawCell);
            viewDetailsToolStripMenuItem.Enabled = _isAuditTrailLicensed;
        }

        private void ActiveView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            // Negative row handles, which DevExpress uses for rows such as group rows, are
            // skipped, and only the change-code column is rewritten.
            if (e.RowHandle >= 0 && e.Column.FieldName == "InsertUpdateDeleteCode")
            {
                string value = (string)e.CellValue;
                string displayText;

                // "I" becomes the inserted label and "D" the deleted label; any other code, such
                // as "U", shows as blank.
                if (value == "I")
                {
                    displayText = InsertedLocalizedString;
                }
                else if (value == "D")
                {
                    displayText = DeletedLocalizedString;
                }
                else
                {
                    displayText = string.Empty;
                }

                e.DisplayText = displayText;
            }
        }

        /// <summary>
        /// Both grid double-click and the View Details menu Click are wired to this handler.
        /// </summary>
        private void autoLogDataGrid_DoubleClick(object sender, EventArgs e)
        {
            if (_isAuditTrailLicensed)
            {
                if (autoLogDataGrid.SelectedDataRow != null)
                {
                    int entityId;
                    // Find out which row has been selected and display the form to let the user view the details of the transaction.
                    using (new WaitCursor())
                    {
                        // The "id" column must hold an int, because the cast fails for any other
                        // value.
                        entityId = (int)autoLogDataGrid.SelectedDataRow["id"];
                        ShowAutologDetailsForSelectedRow(entityId);
                    }
                }
            }
        }

        /// <summary>
        /// A subclass can override this; the default builds the panel with a reference to the
        /// dialog and disposes the dialog once ShowDialog returns.
        /// </summary>
        protected virtual void ShowAutologDetailsForSelectedRow(int entityId)
        {
            using (AutoLogDetailViewerDialog autologDetailViewer = new AutoLogDetailViewerDialog(DetailViewerDescriptionMetadataId, entityId, HelpContextId))
            {
                autologDetailViewer.AutoLogPanel = CreateAutoLogPanel(autologDetailViewer, entityId);
                autologDetailViewer.ShowDialog();
            }
        }
    }
}
