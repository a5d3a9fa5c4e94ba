/*
 * Shows the system health items in an editable grid so an administrator can switch monitoring of
 * each item on or off, and writes those switches back through the SystemHealth service. The grid's
 * view definition loads rows from vHealthItem, leaving out rows whose HealthStatusId is 5.
 * SetUpGrid adds key, unbound and default fields before the grid initializes. Two unbound columns
 * are computed per row: IsEnabled is derived from HealthStatusId, and SupportArticleURL shows
 * fixed link text whose real URL is fetched only when clicked. Ticking IsEnabled rewrites
 * HealthStatusId, the grid's save event turns each changed status into an Enable or Disable call,
 * and a data refresh updates the last-cycle label and reports the panel as saved.
 */
#region Using Directives

using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.Data;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.SystemHealth;
using BrariVan.Core.DataAccess;
using BrariVan.Core.ServiceManagement;
using BrariVan.Core.SystemHealth;
using BrariVan.Application.TechnicianClient.AddIn.Administration.Properties;
using BrariVan.Utility.Common;

#endregion

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    /// <summary>
    /// Panel used by the Administration add-in to allow configuration of system health monitored items.
    /// </summary>
    public class SystemHealthMonitoredItemsPanel : BrariVanConfigurationPanel, IConfigurationPanel
    {
        #region Constants

        private const int PanelHelpContextId = 1096;

        /// <summary>
        /// Keys into the add-in Localizer; the text for LastMonitorCycleTimeLabelMetadataId is a
        /// format string whose {0} receives the last cycle time.
        /// </summary>
        private const int PanelTitleMetadataId = 7279;
        private const int LastMonitorCycleTimeLabelMetadataId = 7401;
        private const int DescriptionLinkMetadataId = 7284;

        /// <summary>
        /// Field names of the grid's data; they are used as key, unbound and default fields and as
        /// the cases in OnCustomUnboundColumnData, so they must match the view's columns exactly.
        /// </summary>
        private const string IdColumnName = "HealthItemId";
        private const string NameColumnName = "HealthItemName";
        private const string LocalizedNameColumnName = "HealthItemName_Local";
        private const string IsEnabledColumnName = "IsEnabled";
        private const string ActionRequiredColumnName = "ActionRequiredName";
        private const string HealthStatusIdColumnName = "HealthStatusId";
        private const string StatusDescriptionColumnName = "HealthStatusDescr";
        private const string SupportArticleUrlColumnName = "SupportArticleURL";

        #endregion

        #region Private Fields

        /// <summary>
        /// Loaded for every row whether shown or not: the Id becomes the primary key, the Name is
        /// used for URL lookup and error messages, and HealthStatusId drives the IsEnabled
        /// checkbox.
        /// </summary>
        private static readonly string[] SystemHealthItemsGridKeyFieldNames = new string[]{IdColumnName,
                                                                                           NameColumnName,
                                                                                           HealthStatusIdColumnName};
        /// <summary>
        /// Columns shown by default; IsEnabled and SupportArticleURL have no data source of their
        /// own and are filled by OnCustomUnboundColumnData.
        /// </summary>
        private static readonly string[] SystemHealthItemsGridDefaultFieldNames = new string[]{LocalizedNameColumnName,
                                                                                               ActionRequiredColumnName,
                                                                                               StatusDescriptionColumnName,
                                                                                               IsEnabledColumnName,
                                                                                               SupportArticleUrlColumnName};

        /// <summary>
        /// Localized link text read once in the constructor and shown in the URL cell of every row,
        /// so the per-cell handler never calls the Localizer.
        /// </summary>
        private string _descriptionLinkText;

        /// <summary>
        /// False until the panel first becomes visible; lets OnVisibleChanged refresh only when the
        /// user returns to the panel, not on its first display.
        /// </summary>
        private bool _activated = false;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of <see cref="SystemHealthMonitoredItemsPanel"/>.
        /// </summary>
        public SystemHealthMonitoredItemsPanel()
        {
            // Creates the child controls and wires the grid events before the panel's own title,
            // name and images are set.
            InitializeComponent();

            Title = AdministrationAddIn.Instance.Localizer[PanelTitleMetadataId];
            Name = "SystemHealthItemsPanel";
            LargeImage = Resources.MonitoredItems_48x48;
            SmallIcon = Resources.MonitoredItems_16x16;
            HelpContextId = PanelHelpContextId;
            _descriptionLinkText = AdministrationAddIn.Instance.Localizer[DescriptionLinkMetadataId];
        }

        #endregion

        #region Static Methods

        /// <summary>
        /// Gets the descriptor for this panel.
        /// </summary>
        /// <returns>The descriptor.</returns>
        internal static ConfigurationPanelDescriptor GetDescriptor()
        {
            // Uses the same name string that the constructor assigns to Name, so the descriptor
            // and the panel instance it leads to carry the same identifier.
            return new ConfigurationPanelDescriptor(AdministrationConfigurationPanelFactory.Instance,
                                                    "SystemHealthItemsPanel",
                                                    PanelTitleMetadataId,
                                                    Resources.MonitoredItems_16x16);
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// A method called when the panel is being bound to the data.
        /// </summary>
        protected override void BindPanelToData()
        {
            // Base binding runs first, then the grid is configured and loaded, and only then is
            // the cycle-time label filled.
            base.BindPanelToData();

            SetUpGrid();

            UpdateLastMonitorCycleTimeLabel();
        }

        #endregion

        #region Private Methods

        private void SetUpGrid()
        {
            foreach (string columnName in SystemHealthItemsGridKeyFieldNames)
            {
                // Key fields are fetched even when not displayed, so the handlers can read them
                // from any row.
                systemHealthItemsGrid.ActiveViewDefinition.KeyFields.Add(new FieldObject(columnName));
            }

            // Marks HealthItemId as the row key among the three key fields just added.
            systemHealthItemsGrid.ActiveViewDefinition.KeyFields[IdColumnName].IsPrimaryKey = true;

            // Unbound fields have no source column; their values come from the
            // CustomUnboundColumnData handler attached after the grid initializes.
            systemHealthItemsGrid.ActiveViewDefinition.UnboundFields.Add(new UnboundFieldObject(IsEnabledColumnName, UnboundColumnType.Boolean));
            systemHealthItemsGrid.ActiveViewDefinition.UnboundFields.Add(new UnboundFieldObject(SupportArticleUrlColumnName, UnboundColumnType.String));

            foreach (string fieldName in SystemHealthItemsGridDefaultFieldNames)
            {
                systemHealthItemsGrid.ActiveViewDefinition.DefaultFields.Add(new FieldObject(fieldName));
            }

            // Initialization comes after all field lists are filled so the grid builds its columns
            // from them; ActiveView and its columns are used only after this call.
            systemHealthItemsGrid.InitializeGrid(TDE.Credentials);
            // Handles both reading the unbound values for display and writing an edited IsEnabled
            // value back into the row.
            systemHealthItemsGrid.ActiveView.CustomUnboundColumnData += new CustomColumnDataEventHandler(OnCustomUnboundColumnData);

            // Manually assign the event handler that will process the hyperlink URL.
            RepositoryItemHyperLinkEdit hyperLinkRepositoryItem = systemHealthItemsGrid.ActiveView.Columns[SupportArticleUrlColumnName].RealColumnEdit as RepositoryItemHyperLinkEdit;

            // When the column's editor is not a hyperlink editor the cast gives null and no
            // OpenLink handler is attached, so the cell shows only the link text.
            if (hyperLinkRepositoryItem != null)
            {
                hyperLinkRepositoryItem.OpenLink += repositoryItemHyperLinkEdit_OpenLink;
            }
        }

        #endregion

        #region Behaviors

        #region IConfigurationPanel

        /// <summary>
        /// Gets the name of the panel.
        /// </summary>
        string IConfigurationPanel.Name
        {
            get
            {
                // Returns the control's Name, which the constructor sets to
                // "SystemHealthItemsPanel".
                return Name;
            }
        }

        /// <summary>
        /// Save any user changes to the panel.
        /// </summary>
        public void Save()
        {
            // Nothing is written or reloaded unless the panel is dirty; after saving, RefreshData
            // reloads the rows so their original values match what was saved, and the
            // DataRefreshed handler then reports the panel as saved.
            if (IsDirty)
            {
                systemHealthItemsGrid.SaveChanges();

                systemHealthItemsGrid.RefreshData(true);
            }
        }

        /// <summary>
        /// Cancel any user changes to the panel.
        /// </summary>
        public void Cancel()
        {
        }

        #endregion

        #region SystemHealthItemGrid

        /// <summary>
        /// An event handler for the CustomUnboundColumnData event that is raised by the system health items
        /// grid.  It calculates the value of unbound fields as necessary.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Event arguments.</param>
        private void OnCustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            // True when the grid reads a cell for display; false when an edited value is being
            // pushed back, handled in the else branch.
            if (e.IsGetData)
            {
                switch (e.Column.FieldName)
                {
                    // Every row gets the same display text; the item-specific URL is only looked
                    // up when the link is clicked.
                    case SupportArticleUrlColumnName:
                        {
                            // Display text indicating that we're displaying the URL
                            // for the current item.
                            e.Value = _descriptionLinkText;
                            break;
                        }
                    case IsEnabledColumnName:
                        {
                            BrariVanGridView gridView = (BrariVanGridView)sender;

                            // Example: a row whose status is Healthy, or any value other than
                            // Disabled, shows a ticked box; only Disabled shows it cleared.
                            HealthStatusType healthStatus = (HealthStatusType) (int) systemHealthItemsGrid.GetRowCellValue(e.RowHandle, HealthStatusIdColumnName);
                            bool isEnabled = (healthStatus != HealthStatusType.Disabled);

                            e.Value = isEnabled;

                            break;
                        }
                    default:
                        {
                            break;
                        }
                }
            }
            else
            {
                // Only IsEnabled is editable; the new value is stored in the bound HealthStatusId
                // column, which is what marks the row changed and later drives the save.
                switch (e.Column.FieldName)
                {
                    case IsEnabledColumnName:
                        {
                            BrariVanGridView gridView = (BrariVanGridView)sender;
                            DataRowView dataRowView = (DataRowView)gridView.GetRow(e.RowHandle);
                            BrariVanDataRow dataRow = (BrariVanDataRow)dataRowView.Row;

                            bool isEnabled = (bool) e.Value;

                            if (isEnabled == true)
                            {
                                // The Original version holds the status as loaded. Example: an
                                // item loaded as Unhealthy, unticked (becomes Disabled) and ticked
                                // again gets Unhealthy back, so current equals original and the
                                // save handler skips it; an item loaded as Disabled and then
                                // ticked becomes Healthy.
                                HealthStatusType originalHealthStatus = (HealthStatusType) (int) dataRow[HealthStatusIdColumnName, DataRowVersion.Original];

                                // Revert to the original system-set state; in other words, this is the
                                // healthy, unhealthy, or monitoring error state that the status monitor
                                // set the item to.
                                if (originalHealthStatus == HealthStatusType.Disabled)
                                {
                                    // If we don't have an original state then set the new state to
                                    // healthy.
                                    dataRow[HealthStatusIdColumnName] = Convert.ToInt32(HealthStatusType.Healthy);
                                }
                                else
                                {
                                    dataRow[HealthStatusIdColumnName] = Convert.ToInt32(originalHealthStatus);
                                }
                            }
                            else
                            {
                                // Disable the item.
                                dataRow[HealthStatusIdColumnName] = Convert.ToInt32(HealthStatusType.Disabled);
                            }

                            break;
                        }
                }
            }
        }

        /// <summary>
        /// An event that is raised when the user clicks the hyperlink in the description column.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">The event arguments.</param>
        private void repositoryItemHyperLinkEdit_OpenLink(object sender, OpenLinkEventArgs e)
        {
            // The link clicked is taken to be in the focused row; the name is null when no data
            // row has focus.
            string healthItemName = GetFocusedHealthItemName();

            try
            {
                // With no name the EditValue is left as it was.
                if (ValueUtility.IsNotEmptyOrNullString(healthItemName))
                {
                    // A SystemHealth instance is created for each click and disposed once the URL
                    // is read.
                    using (SystemHealth monitor = SystemHealthFactory.GetInstance(TDE.Credentials))
                    {
                        e.EditValue = monitor.GetHealthItemSupportArticleUrl(healthItemName);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, from the factory or the lookup, is wrapped with the URL error code
                // and the item name.
                throw new SystemHealthException(ex, SystemHealthErrorCode.GetHealthItemSupportArticleUrlError, healthItemName);
            }
        }

        /// <summary>
        /// An event that is raised when a row's value has been changed.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">The event arguments.</param>
        private void systemHealthItemsGrid_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            // Only edits to existing rows mark the panel changed; other row actions leave its
            // state alone.
            if (e.Action == DataRowAction.Change)
            {
                DoPanelChanged(ConfigurationPanelChangeType.PanelDataChanged);
            }
        }

        /// <summary>
        /// An event that is raised when data within the system health item grid has been refreshed.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">The event arguments.</param>
        private void systemHealthItemsGrid_DataRefreshed(object sender, EventArgs e)
        {
            // Runs after every data refresh, both after Save and when the panel is shown again, so
            // the label always reflects the latest monitor cycle.
            UpdateLastMonitorCycleTimeLabel();

            DoPanelChanged(ConfigurationPanelChangeType.PanelDataSaved);
        }

        #endregion

        #region SystemHealthMonitoredItemsPanel

        /// <summary>
        /// Overrides the changing of the visible property on the control.
        /// </summary>
        /// <param name="e">The event arguments.</param>
        protected override void OnVisibleChanged(EventArgs e)
        {
            try
            {
                // The grid is reloaded only on a return visit, and only when it holds no unsaved
                // edits, so pending changes are never thrown away by a refresh.
                base.OnVisibleChanged(e);

                // If the panel is being reactivated because the user returned from a different
                // panel, then refresh the grid.
                if (Visible && _activated && !systemHealthItemsGrid.HasChanges())
                {
                    systemHealthItemsGrid.RefreshData(true);
                }
            }
            finally
            {
                // Set in finally so the panel counts as activated even if the base call or the
                // refresh throws.
                if (Visible)
                {
                    _activated = true;
                }
            }
        }

        /// <summary>
        /// Receive the save grid data changes event from the grid control, and
        /// interact with the appropriate business objects to save changes to the database
        /// appropriately.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">The event arguments.</param>
        private void systemHealthItemsGrid_SaveGridDataChanges(object sender, SaveGridDataChangesEventArgs e)
        {
            // One SystemHealth instance serves the whole batch, and each call uses the event's
            // DbSession so all changes run in the grid's save session.
            using (SystemHealth monitor = SystemHealthFactory.GetInstance(TDE.Credentials))
            {
                foreach (BrariVanDataRow dataRow in e.Changes.Rows)
                {
                    int healthItemId = (int)dataRow[IdColumnName];
                    string healthItemName = (string)dataRow[NameColumnName];
                    HealthStatusType originalHealthStatus = (HealthStatusType)(int)dataRow[HealthStatusIdColumnName, DataRowVersion.Original];
                    HealthStatusType currentHealthStatus = (HealthStatusType)(int)dataRow[HealthStatusIdColumnName, DataRowVersion.Current];

                    // Rows whose status was toggled and then restored match their original value
                    // and cause no call.
                    if (originalHealthStatus != currentHealthStatus)
                    {
                        try
                        {
                            // Only Disabled counts as off; any other current status, such as
                            // Healthy restored from the checkbox, leads to EnableHealthItem.
                            if (currentHealthStatus == HealthStatusType.Disabled)
                            {
                                monitor.DisableHealthItem(e.DbSession, healthItemId);
                            }
                            else
                            {
                                monitor.EnableHealthItem(e.DbSession, healthItemId);
                            }
                        }
                        catch (Exception ex)
                        {
                            // An exception stops the loop, so rows after the failing one are not
                            // processed; the error carries the failing item's name.
                            throw new SystemHealthException(ex, SystemHealthErrorCode.EnableHealthItemError, healthItemName);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Update the label that specifies the cycle time of the last system health monitoring cycle.
        /// </summary>
        private void UpdateLastMonitorCycleTimeLabel()
        {
            // Null when no monitor cycle has been recorded for the service, in which case the
            // label is hidden.
            DateTime? cycleTime = AdministrationModule.GetLastMonitorCycleDateTime(ServicesNames.SystemHealthMonitor);

            if (cycleTime.HasValue)
            {
                lastMonitorCycleTimeLabel.Visible = true;
                string format = AdministrationAddIn.Instance.Localizer[LastMonitorCycleTimeLabelMetadataId];
                // "F" is the full date and time pattern of the current culture; the result
                // replaces {0} in the localized format.
                lastMonitorCycleTimeLabel.Text = string.Format(format, cycleTime.Value.ToString("F"));
            }
            else
            {
                lastMonitorCycleTimeLabel.Visible = false;
            }
        }

        /// <summary>
        /// Gets the name of the currently focused health item.  If no
        /// item is focused, null is returned.
        /// </summary>
        /// <returns>The focused health item name.</returns>
        private string GetFocusedHealthItemName()
        {
            string name = null;

            // When the focused handle does not refer to a data row, GetRow gives null and the
            // method returns null.
            int currentRowHandle = systemHealthItemsGrid.ActiveView.FocusedRowHandle;
            DataRowView dataRowView = (DataRowView)systemHealthItemsGrid.ActiveView.GetRow(currentRowHandle);

            if (dataRowView != null)
            {
                name = (string)dataRowView[NameColumnName];
            }

            return name;
        }

        #endregion

        #endregion

        #region Windows Form Designer Code

        /// <summary>
        /// Holds designer-created components; Dispose releases them when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">Indicates if unmanaged resources should be disposed.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private BrariVanResizableLabel descriptionLabel;
        private BrariVanResizableLabel instructionsLabel;
        /// <summary>
        /// Its view definition, filter, event wiring and saved layout settings are all set in
        /// InitializeComponent.
        /// </summary>
        private BrariVanGrid systemHealthItemsGrid;
        private BrariVanResizableLabel lastMonitorCycleTimeLabel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SystemHealthMonitoredItemsPanel));
            Framework.WinForms.MetadataContainer internalMenuStripMetadataId = new global::BrariVan.Application.Framework.WinForms.MetadataContainer();
            Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer1 = new global::BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
            Framework.WinForms.ViewDefinition viewDefinition1 = new global::BrariVan.Application.Framework.WinForms.ViewDefinition();
            Framework.WinForms.MetadataLeaf instructionsLabelMetadataId = new global::BrariVan.Application.Framework.WinForms.MetadataLeaf();
            Framework.WinForms.MetadataContainer systemHealthItemsGridMetadataId = new global::BrariVan.Application.Framework.WinForms.MetadataContainer();
            Framework.WinForms.MetadataLeaf lastMonitorCycleTimeLabelMetadataId = new global::BrariVan.Application.Framework.WinForms.MetadataLeaf();
            Framework.WinForms.MetadataLeaf descriptionLabelMetadataId = new global::BrariVan.Application.Framework.WinForms.MetadataLeaf();
            this.descriptionLabel = new global::BrariVan.Application.Framework.WinForms.BrariVanResizableLabel();
            this.lastMonitorCycleTimeLabel = new global::BrariVan.Application.Framework.WinForms.BrariVanResizableLabel();
            this.systemHealthItemsGrid = new global::BrariVan.Application.Framework.WinForms.BrariVanGrid();
            this.instructionsLabel = new global::BrariVan.Application.Framework.WinForms.BrariVanResizableLabel();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.descriptionLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descriptionLabel.Location = new System.Drawing.Point(3, 3);
            this.descriptionLabel.Name = "descriptionLabel";
            this.descriptionLabel.Padding = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.descriptionLabel.Size = new System.Drawing.Size(515, 49);
            this.descriptionLabel.TabIndex = 0;
            this.descriptionLabel.Text = resources.GetString("descriptionLabel.Text");
            // 
            // lastMonitorCycleTimeLabel
            // 
            this.lastMonitorCycleTimeLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lastMonitorCycleTimeLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lastMonitorCycleTimeLabel.Location = new System.Drawing.Point(3, 126);
            this.lastMonitorCycleTimeLabel.Name = "lastMonitorCycleTimeLabel";
            this.lastMonitorCycleTimeLabel.Padding = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.lastMonitorCycleTimeLabel.Size = new System.Drawing.Size(515, 23);
            this.lastMonitorCycleTimeLabel.TabIndex = 4;
            this.lastMonitorCycleTimeLabel.Text = "The last time that the monitor cycle occurred was {0}.";
            // 
            // systemHealthItemsGrid
            // 
            this.systemHealthItemsGrid.AllowPreviewing = false;
            this.systemHealthItemsGrid.AllowViewManagement = false;
            this.systemHealthItemsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.systemHealthItemsGrid.Location = new System.Drawing.Point(3, 155);
            internalMenuStripMetadataId.ComponentName = "internalMenuStrip";
            metadataLinkableContainer1.ComponentName = null;
            metadataLinkableContainer1.Id = -1;
            internalMenuStripMetadataId.MetadataIds.Add(metadataLinkableContainer1);
            this.systemHealthItemsGrid.MetadataIds.Add(internalMenuStripMetadataId);
            this.systemHealthItemsGrid.MultiSelect = false;
            this.systemHealthItemsGrid.Name = "systemHealthItemsGrid";
            this.systemHealthItemsGrid.Renderer.Source = null;
            this.systemHealthItemsGrid.SaveSettings = true;
            this.systemHealthItemsGrid.ShowAutoFilterRow = false;
            this.systemHealthItemsGrid.ShowBestFitAllColumns = true;
            this.systemHealthItemsGrid.ShowGroupPanel = false;
            this.systemHealthItemsGrid.ShowIndicator = false;
            this.systemHealthItemsGrid.Size = new System.Drawing.Size(515, 326);
            this.systemHealthItemsGrid.TabIndex = 3;
            viewDefinition1.Filter = "HealthStatusId != 5";
            viewDefinition1.TableName = "vHealthItem";
            this.systemHealthItemsGrid.ViewDefinitions.Add(viewDefinition1);
            this.systemHealthItemsGrid.ViewKey = "SystemHealthMonitoredItemsPanel.SystemHealthItemsGrid";
            this.systemHealthItemsGrid.RowChanged += new System.Data.DataRowChangeEventHandler(this.systemHealthItemsGrid_RowChanged);
            this.systemHealthItemsGrid.DataRefreshed += new System.EventHandler(this.systemHealthItemsGrid_DataRefreshed);
            this.systemHealthItemsGrid.SaveGridDataChanges += new System.EventHandler<Framework.WinForms.SaveGridDataChangesEventArgs>(this.systemHealthItemsGrid_SaveGridDataChanges);
            this.systemHealthItemsGrid.ConsolidateMetadataIds();
            // 
            // instructionsLabel
            // 
            this.instructionsLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.instructionsLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.instructionsLabel.Location = new System.Drawing.Point(3, 58);
            this.instructionsLabel.Name = "instructionsLabel";
            this.instructionsLabel.Padding = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.instructionsLabel.Size = new System.Drawing.Size(515, 62);
            this.instructionsLabel.TabIndex = 1;
            this.instructionsLabel.Text = resources.GetString("instructionsLabel.Text");
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 1;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Controls.Add(this.instructionsLabel, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.systemHealthItemsGrid, 0, 3);
            this.tableLayoutPanel.Controls.Add(this.lastMonitorCycleTimeLabel, 0, 2);
            this.tableLayoutPanel.Controls.Add(this.descriptionLabel, 0, 0);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 4;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(521, 484);
            this.tableLayoutPanel.TabIndex = 5;
            // 
            // SystemHealthMonitoredItemsPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.tableLayoutPanel);
            instructionsLabelMetadataId.ComponentName = "instructionsLabel";
            instructionsLabelMetadataId.Id = 7281;
            instructionsLabelMetadataId.ThisComponent = this.instructionsLabel;
            systemHealthItemsGridMetadataId.ComponentName = "BrariVanGrid";
            systemHealthItemsGridMetadataId.MetadataIds.Add(internalMenuStripMetadataId);
            systemHealthItemsGridMetadataId.ThisComponent = this.systemHealthItemsGrid;
            lastMonitorCycleTimeLabelMetadataId.ComponentName = "lastMonitorCycleTimeLabel";
            lastMonitorCycleTimeLabelMetadataId.Id = -1;
            lastMonitorCycleTimeLabelMetadataId.ThisComponent = this.lastMonitorCycleTimeLabel;
            descriptionLabelMetadataId.ComponentName = "descriptionLabel";
            descriptionLabelMetadataId.Id = 7280;
            descriptionLabelMetadataId.ThisComponent = this.descriptionLabel;
            this.MetadataIds.Add(instructionsLabelMetadataId);
            this.MetadataIds.Add(systemHealthItemsGridMetadataId);
            this.MetadataIds.Add(lastMonitorCycleTimeLabelMetadataId);
            this.MetadataIds.Add(descriptionLabelMetadataId);
            this.Name = "SystemHealthMonitoredItemsPanel";
            this.Size = new System.Drawing.Size(521, 484);
            this.ConsolidateMetadataIds();
            ((System.Configuration.IPersistComponentSettings)(this.systemHealthItemsGrid)).LoadComponentSettings();
            this.tableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        
        #endregion
    }
}
