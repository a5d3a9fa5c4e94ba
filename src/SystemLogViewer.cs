/*
 * Shows the system log rows for one context in a grid, with buttons to open details, refresh, and
 * purge. The constructor sets the auto-refresh interval and, only when TDE.IsRunning, looks up the
 * purge command. BindPanelToData then filters and configures the grid from SystemLogContext, so
 * that context must be set before binding. PostBindPanelToData then hands the purge button to a
 * command observer. Each grid DataRefreshed is passed on through the Refreshed event.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn;
using BrariVan.Core.BOM.SystemLog;
using BrariVan.Utility.Common;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    public class SystemLogViewer : BrariVanPanel
    {
        #region Events
        /// <summary>
        /// Raised from systemLogGrid_DataRefreshed each time the grid reports that its data was
        /// refreshed.
        /// </summary>
        public event EventHandler<EventArgs> Refreshed;
        #endregion

        #region Members
        /// <summary>
        /// Must lie inside the inclusive 1 to 10 range that the GridRefreshIntervalMinutes setter
        /// enforces, or the constructor would throw.
        /// </summary>
        private const int DefaultGridRefreshIntervalMinutes = 5;
        /// <summary>
        /// These column names are looked up by name in InitializeGrid, so they must match field
        /// names in the grid's view definition.
        /// </summary>
        private const string EventTypeColumnName = "SystemLogEventTypeName";
        private const string EventTypeIdColumnName = "SystemLogEventTypeId";
        private const int MaximumGridRefreshIntervalMinutes = 10;
        private const string MessageColumnName = "messageLocalSubst";
        /// <summary>
        /// Used as a fixed width, because InitializeGrid also turns off resizing for this column.
        /// </summary>
        private const int EventTypeIdColumnWidth = 23;
        private const int MinimumGridRefreshIntervalMinutes = 1;
        /// <summary>
        /// Formatted with the context's integer value, so a context whose value is 3 gives the
        /// filter "SystemLogContextId = 3".
        /// </summary>
        private const string SystemLogContextFilter = "SystemLogContextId = {0}";
        private CommandObserver _purgeCommandObserver;
        /// <summary>
        /// Assigned only when TDE.IsRunning is true, so otherwise it stays null.
        /// </summary>
        private PurgeSystemLogMessagesCommand _purgeSystemLogMessagesCommand;
        private Context _systemLogContext;
        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the system log context.
        /// </summary>
        /// <value>The system log context.</value>
        public Context SystemLogContext
        {
            get
            {
                return _systemLogContext;
            }

            set
            {
                _systemLogContext = value;
            }
        }

        /// <summary>
        /// Gets or sets the MetadataId to be used to set the text of the purge confirm 
        /// dialog
        /// </summary>
        /// <value>The id.</value>
        [DefaultValue(null)]
        public Int32? PurgeConfirmDialogTextMetadataId { get; set; }

        /// <summary>
        /// Gets or sets the grid refresh interval minutes.
        /// </summary>
        /// <value>The grid refresh interval minutes.</value>
        [Browsable(false)]
        public Int32 GridRefreshIntervalMinutes
        {
            get
            {
                // Reads the interval directly from the active view, so the panel keeps no copy of
                // it.
                return systemLogGrid.ActiveView.AutoRefreshInterval;
            }

            set
            {
                // Both bounds are inclusive. For example, 1 and 10 are accepted, while 0 or 11
                // throws ArgumentOutOfRangeException before the view is touched.
                if (value < MinimumGridRefreshIntervalMinutes || value > MaximumGridRefreshIntervalMinutes)
                {
                    throw new ArgumentOutOfRangeException("GridRefreshIntervalMinutes", value, string.Format("The acceptable range values for this property are integers from {0} to {1}.", MinimumGridRefreshIntervalMinutes, MaximumGridRefreshIntervalMinutes));
                }

                systemLogGrid.ActiveView.AutoRefreshInterval = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to show the buttons docked to the bottom.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if if the buttons at the bottom should be displayed; otherwise, <c>false</c>.
        /// </value>
        [DefaultValue(true)]
        [Browsable(true)]
        public Boolean ShowButtons
        {
            get
            {
                // All three buttons sit in this table layout panel, so hiding it hides all of them
                // together.
                return tableLayoutPanel.Visible;
            }

            set
            {
                tableLayoutPanel.Visible = value;
            }
        }
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="SystemLogViewer"/> class.
        /// </summary>
        public SystemLogViewer()
        {
            InitializeComponent();
            // Set through the property so the range check runs. This must come after
            // InitializeComponent, because the setter dereferences systemLogGrid.ActiveView.
            GridRefreshIntervalMinutes = DefaultGridRefreshIntervalMinutes;

            if (TDE.IsRunning)
            {
                // The cast throws InvalidCastException if the command registered under
                // "PurgeSystemLogMessages" is of another type.
                _purgeSystemLogMessagesCommand = (PurgeSystemLogMessagesCommand)AdministrationAddIn.Instance.AdministrationModule.Commands["PurgeSystemLogMessages"];
            }
        }
        #endregion

        #region Control Events
        ///<summary>
        /// Binds the panel's user interface components to their appropriate data.
        ///</summary>
        protected override void BindPanelToData()
        {
            base.BindPanelToData();
            // Runs after the base binding. It reads SystemLogContext, so that property has to be
            // assigned before the panel is bound.
            InitializeGrid();
        }

        ///<summary>
        /// Initializes the grid for the tracking log.
        ///</summary>
        private void InitializeGrid()
        {
            // Limits the grid's rows to the current context by filling the context's integer value
            // into SystemLogContextFilter.
            systemLogGrid.ActiveViewDefinition.Filter = string.Format(SystemLogContextFilter, (int)SystemLogContext);
            // Appends the context's string form to the designer's
            // "SystemLogViewerControl.SystemLogGrid" key, which gives each context its own view
            // key. Each call appends again.
            systemLogGrid.ViewKey += SystemLogContext.ToString();
            systemLogGrid.InitializeGrid(TDE.Credentials);
            // The column settings below come after InitializeGrid and reach the columns by name.
            // The event type id column gets a fixed 23 pixel width, no caption, no resizing and no
            // filtering, but sorting stays on.
            systemLogGrid.ActiveView.Columns[EventTypeIdColumnName].Width = EventTypeIdColumnWidth;
            systemLogGrid.ActiveView.Columns[EventTypeIdColumnName].OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            systemLogGrid.ActiveView.Columns[EventTypeIdColumnName].OptionsColumn.ShowCaption = false;
            systemLogGrid.ActiveView.Columns[EventTypeIdColumnName].OptionsColumn.AllowSize = false;
            systemLogGrid.ActiveView.Columns[EventTypeIdColumnName].OptionsFilter.AllowFilter = false;
            systemLogGrid.ActiveView.Columns[EventTypeColumnName].OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            systemLogGrid.ActiveView.Columns[MessageColumnName].OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            // Auto-refresh is turned on at both the grid and the view level. The view ticks at the
            // interval set through GridRefreshIntervalMinutes.
            systemLogGrid.AllowAutoRefresh = true;
            systemLogGrid.ActiveView.AutoRefresh = true;
        }

        /// <summary>
        /// Posts the bind panel to data.
        /// </summary>
        protected override void PostBindPanelToData()
        {
            base.PostBindPanelToData();
            // Commands are wired only after the base post-binding step has run.
            SetUpCommands();
        }

        ///<summary>
        /// Sets up the commands.
        ///</summary>
        private void SetUpCommands()
        {
            // Prepares the command observer for the purge command
            _purgeCommandObserver = new CommandObserver(_purgeSystemLogMessagesCommand);
            // The purge button is registered with the observer built around the command that the
            // constructor fetched.
            _purgeCommandObserver.Add(purgeSystemLogButton);
        }
        #endregion

        #region Methods

        /// <summary>
        /// Refreshes the grid.
        /// </summary>
        public void RefreshGrid()
        {
            using (WaitCursor waitCursor = new WaitCursor())
            {
                //We do some tricks here to get the grid to refresh more like the user expects.
                systemLogGrid.Invalidate();
                // The grid is invalidated first, then the UI thread pauses for 400 ms under the
                // wait cursor before RefreshData(true) reloads the rows.
                SystemUtility.Sleep(400);
                systemLogGrid.RefreshData(true);
            }
        }
        #endregion

        #region Control Events

        /// <summary>
        /// Handles the Click event of the purgeSystemLogButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void purgeSystemLogButton_Click(object sender, EventArgs e)
        {
            // The confirm-dialog metadata id travels on the event args. The context is copied onto
            // the command object before Execute, so the purge acts on this panel's context.
            PurgeSystemLogEventArgs eventArgs = new PurgeSystemLogEventArgs(null);
            eventArgs.PurgeConfirmDialogTextMetadataId = this.PurgeConfirmDialogTextMetadataId;
            _purgeSystemLogMessagesCommand.SystemLogContext = this.SystemLogContext;

            _purgeSystemLogMessagesCommand.Execute(this, eventArgs);
            // The grid reloads only when the command left Cancel false, so a cancelled purge
            // leaves the displayed rows as they were.
            if (!eventArgs.Cancel)
            {
                systemLogGrid.RefreshData(true);
            }
        }

        /// <summary>
        /// Handles the DoubleClick event of the systemLogGrid control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void systemLogGrid_DoubleClick(object sender, EventArgs e)
        {
            // A double click and the Details button both go through ShowDetais, so they open the
            // same dialog.
            ShowDetais();
        }

        /// <summary>
        /// Handles the Click event of the refreshButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void refreshButton_Click(object sender, EventArgs e)
        {
            RefreshGrid();
        }

        /// <summary>
        /// Handles the Click event of the detailsButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void detailsButton_Click(object sender, EventArgs e)
        {
            ShowDetais();
        }

        /// <summary>
        /// Handles the DataRefreshed event of the systemLogGrid control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void systemLogGrid_DataRefreshed(object sender, EventArgs e)
        {
            // The null check lets refreshes happen when no handler is subscribed.
            if (Refreshed != null)
            {
                Refreshed(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Handles the SelectedRowChanged event of the systemLogGrid control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="BrariVan.Application.Framework.WinForms.RowChangedEventArgs"/> instance containing the event data.</param>
        private void systemLogGrid_SelectedRowChanged(object sender, RowChangedEventArgs e)
        {
            // A handle of 0 or more means a real row is selected, and that enables Details.
            // Negative handles disable it again, which matches the designer's starting state of
            // Enabled = false.
            detailsButton.Enabled = e.RowHandle >= 0;
        }

        /// <summary>
        /// Shows the details dialog.
        /// </summary>
        private void ShowDetais()
        {
            // The dialog receives the grid itself rather than a row. The using block disposes it
            // once the modal ShowDialog call returns.
            using (SystemLogEventDetailsDialog dialog = new SystemLogEventDetailsDialog(systemLogGrid))
            {
                dialog.ShowDialog();
            }
        }
        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private BrariVan.Application.Framework.WinForms.BrariVanLabel systemLogGridLabel;
        private BrariVan.Application.Framework.WinForms.BrariVanGrid systemLogGrid;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private BrariVan.Application.Framework.WinForms.BrariVanButton purgeSystemLogButton;
        private BrariVan.Application.Framework.WinForms.BrariVanButton detailsButton;
        private BrariVan.Application.Framework.WinForms.BrariVanButton refreshButton;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer's components container is disposed here. The base class is called
            // afterwards whether disposing is true or false.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer1 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer1 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
            BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer2 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf1 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf2 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf3 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf4 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            this.systemLogGrid = new BrariVan.Application.Framework.WinForms.BrariVanGrid();
            this.purgeSystemLogButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
            this.detailsButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
            this.refreshButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
            this.systemLogGridLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // systemLogGrid
            // 
            this.systemLogGrid.AllowColumnMenu = false;
            this.systemLogGrid.AllowCustomizing = false;
            this.systemLogGrid.AllowPreviewing = false;
            this.systemLogGrid.AllowViewManagement = false;
            this.systemLogGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.systemLogGrid.Location = new System.Drawing.Point(0, 0);
            this.systemLogGrid.Margin = new System.Windows.Forms.Padding(0);
            metadataContainer1.ComponentName = "internalMenuStrip";
            metadataLinkableContainer1.ComponentName = null;
            metadataLinkableContainer1.Id = -1;
            metadataContainer1.MetadataIds.Add(metadataLinkableContainer1);
            this.systemLogGrid.MetadataIds.Add(metadataContainer1);
            this.systemLogGrid.MultiSelect = false;
            this.systemLogGrid.Name = "systemLogGrid";
            this.systemLogGrid.Renderer.Source = null;
            this.systemLogGrid.SaveSettings = true;
            this.systemLogGrid.ShowAutoFilterRow = false;
            this.systemLogGrid.ShowGroupPanel = false;
            this.systemLogGrid.ShowIndicator = false;
            this.systemLogGrid.Size = new System.Drawing.Size(418, 397);
            this.systemLogGrid.StoreFilter = false;
            this.systemLogGrid.StoreGrouping = false;
            this.systemLogGrid.TabIndex = 0;
            this.systemLogGrid.ViewDefinitions.Add(new ViewDefinition()
            {
                DefaultFields = { new FieldObject() { FieldName = "SystemLogEventTypeId" }, new FieldObject() { FieldName = "SystemLogEventTypeName" }, new FieldObject() { FieldName = "CreateDate" }, new FieldObject() { FieldName = "messageLocalSubst" } },
                HiddenFields = { new FieldObject() { FieldName = "SystemLogId" }, new FieldObject() { FieldName = "SystemLogContextId" }, new FieldObject() { FieldName = "SystemLogContextName" }, new FieldObject() { FieldName = "Details" }, new FieldObject() { FieldName = "UIFieldId" }, new FieldObject() { FieldName = "detailsMessageLocalSubst" } },
                HideKeyFields = false,
                KeyFields = { new FieldObject() { FieldName = "SystemLogId", IsPrimaryKey = true }, new FieldObject() { FieldName = "SystemLogEventTypeName" }, new FieldObject() { FieldName = "CreateDate" }, new FieldObject() { FieldName = "messageLocalSubst" }, new FieldObject() { FieldName = "Details" }, new FieldObject() { FieldName = "UIFieldId" }, new FieldObject() { FieldName = "detailsMessageLocalSubst" } },
                MaxRows = 5000,
                TableName = "vSystemLog"});
            this.systemLogGrid.ViewKey = "SystemLogViewerControl.SystemLogGrid";
            this.systemLogGrid.DoubleClick += new System.EventHandler(this.systemLogGrid_DoubleClick);
            this.systemLogGrid.DataRefreshed += new System.EventHandler(this.systemLogGrid_DataRefreshed);
            this.systemLogGrid.SelectedRowChanged += new System.EventHandler<BrariVan.Application.Framework.WinForms.RowChangedEventArgs>(this.systemLogGrid_SelectedRowChanged);
            this.systemLogGrid.ConsolidateMetadataIds();
            // 
            // purgeSystemLogButton
            // 
            this.purgeSystemLogButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.purgeSystemLogButton.AutoSize = true;
            this.purgeSystemLogButton.Location = new System.Drawing.Point(343, 10);
            this.purgeSystemLogButton.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.purgeSystemLogButton.MaximumSize = new System.Drawing.Size(200, 23);
            this.purgeSystemLogButton.MinimumSize = new System.Drawing.Size(75, 23);
            this.purgeSystemLogButton.Name = "purgeSystemLogButton";
            this.purgeSystemLogButton.Size = new System.Drawing.Size(75, 23);
            this.purgeSystemLogButton.TabIndex = 2;
            this.purgeSystemLogButton.Text = "Purge Log";
            this.purgeSystemLogButton.UseVisualStyleBackColor = true;
            this.purgeSystemLogButton.Click += new System.EventHandler(this.purgeSystemLogButton_Click);
            // 
            // detailsButton
            // 
            this.detailsButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.detailsButton.AutoSize = true;
            this.detailsButton.Enabled = false;
            this.detailsButton.Location = new System.Drawing.Point(0, 10);
            this.detailsButton.Margin = new System.Windows.Forms.Padding(0);
            this.detailsButton.MaximumSize = new System.Drawing.Size(200, 23);
            this.detailsButton.MinimumSize = new System.Drawing.Size(75, 23);
            this.detailsButton.Name = "detailsButton";
            this.detailsButton.Size = new System.Drawing.Size(75, 23);
            this.detailsButton.TabIndex = 0;
            this.detailsButton.Text = "Details...";
            this.detailsButton.UseVisualStyleBackColor = true;
            this.detailsButton.Click += new System.EventHandler(this.detailsButton_Click);
            // 
            // refreshButton
            // 
            this.refreshButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.refreshButton.AutoSize = true;
            this.refreshButton.Location = new System.Drawing.Point(258, 10);
            this.refreshButton.Margin = new System.Windows.Forms.Padding(0);
            this.refreshButton.MaximumSize = new System.Drawing.Size(200, 23);
            this.refreshButton.MinimumSize = new System.Drawing.Size(75, 23);
            this.refreshButton.Name = "refreshButton";
            this.refreshButton.Size = new System.Drawing.Size(75, 23);
            this.refreshButton.TabIndex = 1;
            this.refreshButton.Text = "Refresh";
            this.refreshButton.UseVisualStyleBackColor = true;
            this.refreshButton.Click += new System.EventHandler(this.refreshButton_Click);
            // 
            // systemLogGridLabel
            // 
            this.systemLogGridLabel.AutoSize = true;
            this.systemLogGridLabel.IsRequired = false;
            this.systemLogGridLabel.Location = new System.Drawing.Point(0, 0);
            this.systemLogGridLabel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.systemLogGridLabel.Name = "systemLogGridLabel";
            this.systemLogGridLabel.Size = new System.Drawing.Size(65, 13);
            this.systemLogGridLabel.TabIndex = 0;
            this.systemLogGridLabel.Text = "System Log:";
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.AutoSize = true;
            this.tableLayoutPanel.ColumnCount = 4;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel.Controls.Add(this.purgeSystemLogButton, 3, 0);
            this.tableLayoutPanel.Controls.Add(this.detailsButton, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.refreshButton, 2, 0);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 397);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.tableLayoutPanel.RowCount = 1;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.Size = new System.Drawing.Size(418, 33);
            this.tableLayoutPanel.TabIndex = 1;
            // 
            // SystemLogViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.systemLogGrid);
            this.Controls.Add(this.tableLayoutPanel);
            this.Controls.Add(this.systemLogGridLabel);
            this.Margin = new System.Windows.Forms.Padding(0);
            metadataContainer2.ComponentName = "BrariVanGrid";
            metadataContainer2.MetadataIds.Add(metadataContainer1);
            metadataContainer2.ThisComponent = this.systemLogGrid;
            metadataLeaf1.ComponentName = "purgeSystemLogButton";
            metadataLeaf1.Id = 5967;
            metadataLeaf1.ThisComponent = this.purgeSystemLogButton;
            metadataLeaf2.ComponentName = "detailsButton";
            metadataLeaf2.Id = -1;
            metadataLeaf2.ThisComponent = this.detailsButton;
            metadataLeaf3.ComponentName = "refreshButton";
            metadataLeaf3.Id = 6865;
            metadataLeaf3.ThisComponent = this.refreshButton;
            metadataLeaf4.ComponentName = "systemLogGridLabel";
            metadataLeaf4.Id = -1;
            metadataLeaf4.ThisComponent = this.systemLogGridLabel;
            this.MetadataIds.Add(metadataContainer2);
            this.MetadataIds.Add(metadataLeaf1);
            this.MetadataIds.Add(metadataLeaf2);
            this.MetadataIds.Add(metadataLeaf3);
            this.MetadataIds.Add(metadataLeaf4);
            this.Name = "SystemLogViewer";
            this.Size = new System.Drawing.Size(418, 430);
            this.ConsolidateMetadataIds();
            ((System.Configuration.IPersistComponentSettings)(this.systemLogGrid)).LoadComponentSettings();
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
