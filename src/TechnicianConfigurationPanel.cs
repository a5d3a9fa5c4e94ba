/*
 * Builds the administration panel that lists technician records from a session view. It docks a
 * license chart above the grid and adds a context menu that changes the license type of the
 * selected rows. The static CreateInstance sets up the view definition, hides many columns and
 * gathers add, open and delete commands before calling the private constructor. The constructor
 * adds the chart and menu items and subscribes to the directory-import and delete events, which
 * Dispose later removes. Every add, edit, delete or grid-data change refreshes the chart after the
 * base handling. As a guided-step host, the panel points a balloon at the add button and completes
 * that step when a dialog for a new technician activates.
 */
namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    using System;
    using System.ComponentModel;

    using System.Web.Services.Protocols;
    using System.Windows.Forms;
    using System.Drawing;

    using BrariVan.Core.BOM.Administration;
    using BrariVan.Application.Framework.WinForms;
    using BrariVan.Application.Framework.AOM;
    using BrariVan.Core.Licensing;
    using BrariVan.Core.Localization;
    using BrariVan.Core.DataAccess;
    using BrariVan.Utility.Common;
    using BrariVan.Core.ClientSession;
    using BrariVan.Utility.Threading;
    using BrariVan.Business.Administration;

    /// <summary>
    /// Tells Visual Studio to open this class in the code editor rather than the forms designer.
    /// </summary>
    [DesignerCategory("Code")]
    public class TechnicianConfigurationPanel : BaseDataConfigurationPanel, IGuidedStepHost
    {
        // table metadata name
        private const int TechnicianTableMetadataId = 2734;
        /// <summary>
        /// Label metadata ids passed to the localizer to build the licensing submenu captions in
        /// SetupContextMenuItems.
        /// </summary>
        private const int LicensingMenuItemMetadataId = 7130;
        private const int NamedLicenseMenuItemMetadataId = 7132;
        private const int ConcurrentLicenseMenuItemMetadataId = 7131;
        private const int NoneLicenseMenuItemMetadataId = 7133;

        // the tables and views we use
        private static string TechnicianTableName = "STAF";
        /// <summary>
        /// The grid reads rows from this view, while the table name is used only as the metadata
        /// key.
        /// </summary>
        private static string TechnicianViewName = "vStaff$Session";

        //field names
        private static string TechnicianId = "ID";

		//methods
		private static string TechnicianGetMethodName = "GetTechnician";
		/// <summary>
		/// Passed with the AdministrationFactory type to DeleteBaseDataCommand, which receives the
		/// load and delete operations by name.
		/// </summary>
		private static string TechnicianDeleteMethodName = "DeleteTechnician";

		//metadata key
		private const int TechnicianTableSingleMetadataId = 2756;

        /// <summary>
        /// Passed through the constructor to the base panel.
        /// </summary>
        private const int TechnicianBaseDataConfigurationPanelHelpContextId = 1051;

		//hidden fields
		private static string TechnicianAccessId ="ACCESSID";
		private static string TechnicianAdministtration ="ADMINISTRA";
		private static string TechnicianAuditing ="AUDITING";
		private static string TechnicianBeeper ="BEEPER";
		private static string TechnicianEmailPage ="EMAILPAGE";
		private static string TechnicianEscalate ="ESCALATE";
		private static string TechnicianFax ="FAX";
		private static string TechnicianHelpDesk ="HELPDESK";
		private static string TechnicianInventory ="INVENTORY";
		private static string TechnicianLibrary ="LIBRARY";
		private static string TechnicianPoOverDue ="PO_OVERDUE";
		private static string TechnicianPagerId ="PAGERID";
		private static string TechnicianPassReq ="PASSREQ";
		private static string TechnicianPort ="PORT";
		private static string TechnicianIniName ="INI_NAME";
		private static string TechnicianPurchasing ="PURCHASING";
		private static string TechnicianReporting ="REPORTING";
		private static string TechnicianSecTree ="SEC_TREE";
		private static string TechnicianSid ="SID";
		private static string TechnicianTraining ="TRAINING";
		private static string TechnicianWoOverdue ="WO_OVERDUE";
        private static string TechnicianBeeperRetMessage = "BEEPRETMSG";
        private static string TechnicianPassword = "PASSWORD";
		private static string TechnicianLicenseTypeID = "LICENSE_TYPE_ID";

		private ChangeTechnicianLicenseTypeCommand _changeLicenseTypeCommand;
		private BrariVanToolStripMenuItem _licenseTypeToolStripMenuItem;
		/// <summary>
		/// The named and concurrent items stay null when that license item is not licensed; the
		/// none item is always created.
		/// </summary>
		ToolStripItem _namedLicenseToolStripItem;
        ToolStripItem _concurrentLicenseToolStripItem;
        ToolStripItem _noneLicenseToolStripItem;
        /// <summary>
        /// Created in SetupDirectoryImporterChart and refreshed after every action that can change
        /// technician data.
        /// </summary>
        TechnicianLicenseChartControl _technicianChart;

		/// <summary>
		/// Creates the configuration panel to be used to show the Technician Lookup table.
		/// </summary>
        public static TechnicianConfigurationPanel CreateInstance()
        {
			AdministrationModule adminModule =
				AdministrationAddIn.Instance.AdministrationModule;

			ViewDefinition viewTechnician = new ViewDefinition();
	
			// table/view names are always fixed per panel
			viewTechnician.TableName = TechnicianViewName;
            viewTechnician.MetaDataKey = TechnicianTableName;

			// The explicit cast throws InvalidCastException if the module registers a different
			// command type under this key.
			NewTechnicianCommand addTechnicianCommand =
				(NewTechnicianCommand) adminModule.Commands["NewTechnician"];

			DeleteBaseDataCommand deleteTechnicianCommand =
                new DeleteBaseDataCommand(
                    adminModule,
                    typeof(BrariVan.Business.Administration.AdministrationFactory),
                    TechnicianGetMethodName,
                    TechnicianDeleteMethodName,
                    DeleteBaseDataCommand.DefaultObjectLockedTitleID,
                    DeleteBaseDataCommand.DefaultObjectLockedTextID);

			// Every column listed here becomes a hidden field of the view; ID is not in the list,
			// and changeLicenseTypeHandler reads it from each selected row.
			viewTechnician.HiddenFields.Add(new FieldObject(TechnicianAccessId));
			viewTechnician.HiddenFields.Add(new FieldObject(TechnicianAdministtration));
			viewTechnician.HiddenFields.Add(new FieldObject(TechnicianAuditing));
			viewTechnician.HiddenFields.Add(new FieldObject(TechnicianBeeper));
			viewTechnician.HiddenFields.Add(new FieldObject(TechnicianEmailPage));
			viewTechnician.HiddenFields.Add(new FieldObject(TechnicianEscalate));
			viewTechnician.HiddenFields.Add(new FieldObject(TechnicianFax));
			viewTechnician.HiddenFields.Add(new FieldObject(TechnicianHelpDesk));
			viewTechnician.HiddenFields.Add(new FieldObject(TechnicianInventory));
			viewTechnician.HiddenFields.Add(new FieldObject(TechnicianLibrary));
			viewTechnician.HiddenFields.Add(new FieldObject(TechnicianPoOverDue));
			viewTechnician.HiddenFields.Add(new FieldObject(TechnicianPagerId));
			viewTechnician.HiddenFields.Add(new FieldObject(TechnicianPassReq));
			viewTechnician.HiddenFields.Add(new FieldObject(TechnicianPort));
			viewTechnician.HiddenFields.Add(new FieldObject(TechnicianIniName));
			viewTechnician.HiddenFields.Add(new FieldObject(TechnicianPurchasing));
			viewTechnician.HiddenFields.Add(new FieldObject(TechnicianReporting));
			viewTechnician.HiddenFields.Add(new FieldObject(TechnicianSecTree));
			viewTechnician.HiddenFields.Add(new FieldObject(TechnicianSid));
			viewTechnician.HiddenFields.Add(new FieldObject(TechnicianTraining));
			viewTechnician.HiddenFields.Add(new FieldObject(TechnicianWoOverdue));
            viewTechnician.HiddenFields.Add(new FieldObject(TechnicianBeeperRetMessage));
			viewTechnician.HiddenFields.Add(new FieldObject(TechnicianLicenseTypeID));
            viewTechnician.HiddenFields.Add(new FieldObject(TechnicianPassword));


			// The panel name matches the one GetDescriptor registers with the panel factory, so
			// the descriptor and the instance refer to the same panel.
			return new TechnicianConfigurationPanel(
				"StaffBaseDataConfigurationPanel",
				AdministrationAddIn.Instance.Localizer.GetLabelLocalized(TechnicianTableMetadataId),
				AdministrationAddIn.Instance.Localizer.GetLabelLocalized(TechnicianTableSingleMetadataId),
				viewTechnician, addTechnicianCommand,
				(OpenLookupTableEntityCommand) AdministrationAddIn.Instance.AdministrationModule.Commands["OpenTechnician"],
				deleteTechnicianCommand,
				TechnicianId,
				Properties.Resources.Technicians_48x48,
				Properties.Resources.technician_16,
				TechnicianBaseDataConfigurationPanelHelpContextId);
		}

		private TechnicianConfigurationPanel(
			string name,
			string title,
			string entity,
			ViewDefinition viewDefinition,
			CreateEntityCommand addCommand,
			OpenLookupTableEntityCommand editCommand,
			DeleteBaseDataCommand deleteCommand,
				string primaryKeyField,
			Image largeImage,
			Icon smallIcon,
			int helpContextId)
			: base(name, title, entity, viewDefinition, addCommand, editCommand, deleteCommand, primaryKeyField, 
			largeImage, smallIcon, helpContextId)
		{
			AdministrationModule adminModule =
				AdministrationAddIn.Instance.AdministrationModule;

			// Fetched from the module's command table; the menu handler looks the command up again
			// by the same key when it runs.
			_changeLicenseTypeCommand =
				(ChangeTechnicianLicenseTypeCommand) adminModule.Commands["ChangeTechnicianLicenseType"];

			// Runs after the base constructor has built the grid, so the chart is added to a
			// control collection that already holds it.
			SetupDirectoryImporterChart();

			// Relies on baseDataGrid.ContextMenuStrip having been created by the base constructor.
			SetupContextMenuItems();

			//Listen for import complete event to update data.
			AdministrationAddIn.Instance.AdministrationModule.Events.DirectoryImportComplete +=
				new EventHandler<EventArgs>(OnDirectoryImportComplete);

			// Paired with the unsubscription in Dispose, which checks _deleteCommand for null
			// before removing the handler.
			_deleteCommand.BaseDataDeleted +=
				new EventHandler<BaseDataDeleteEventArgs>(TechnicianWasDeletedHandler);
		}

		private void OnDirectoryImportComplete(object sender, EventArgs e)
		{
			// Passes true to RefreshData because rows created by a directory import did not come
			// through this panel's own commands.
			baseDataGrid.RefreshData(true);
		}

		protected override void OnAddCommandExecuted(object sender, CommandExecutionEventArgs e)
		{
			// The base handling runs first, so the chart refreshes after the grid has processed
			// the added entity.
			base.OnAddCommandExecuted(sender, e);
			_technicianChart.RefreshData();
		}

		protected override void OnEditCommandExecuted(object sender, CommandExecutionEventArgs e)
		{
			base.OnEditCommandExecuted(sender, e);
			_technicianChart.RefreshData();
		}

		protected override void OnDeleteCommandExecuted(object sender, CommandExecutionEventArgs e)
		{
			base.OnDeleteCommandExecuted(sender, e);
			_technicianChart.RefreshData();
		}

		/// <summary>
		/// Covers data changes that do not go through the add, edit or delete commands.
		/// </summary>
		protected override void OnGridDataChanged(object sender, GridDataChangedEventArgs e)
		{
			base.OnGridDataChanged(sender, e);
			_technicianChart.RefreshData();
		}

        /// <summary>
        /// Dispose the object
        /// </summary>
        /// <param name="disposing">TRUE we are disposing the object, FALSE we are locally disposing</param>
        protected override void Dispose(bool disposing)
        {
            // Removing a newly built delegate still works because .NET delegates compare equal by
            // target and method. Without this, the module's event would keep the disposed panel
            // reachable.
            if (disposing)
            {
                if(_deleteCommand != null)
                {
				    _deleteCommand.BaseDataDeleted -=
					    new EventHandler<BaseDataDeleteEventArgs>(TechnicianWasDeletedHandler);
                }

				AdministrationAddIn.Instance.AdministrationModule.Events.DirectoryImportComplete -=
					new EventHandler<EventArgs>(OnDirectoryImportComplete);
            }

            // Call the base class Dispose method 
            // to dispose of its managed and unmanaged resources.
            base.Dispose(disposing);
        }

        /// <summary>
        /// This will handle whenever a technician is deleted.
        /// </summary>
        private void TechnicianWasDeletedHandler(object sender, BaseDataDeleteEventArgs e)
        {
            // Re-raises the deletion as a TechnicianChanged event of type Removed. If the deleted
            // entity is not a Technician, the "as" cast hands the event args null.
            AdministrationAddIn.Instance.AdministrationModule.Events.TechnicianChanged(sender,
                new TechnicianChangeEventArgs(e.Entity as Technician, EditableObjectChangeType.Removed));
        }

		private void SetupDirectoryImporterChart()
		{
			this._technicianChart = new TechnicianLicenseChartControl();
			this._technicianChart.AutoSize = true;
			// Docking to the top puts the chart above the grid, and the 15-pixel bottom padding
			// separates the two.
			this._technicianChart.Dock = DockStyle.Top;
			this._technicianChart.Location = new System.Drawing.Point(0, 36);
			this._technicianChart.Name = "_technicianChart";
			this._technicianChart.Size = new System.Drawing.Size(492, 201);
			this._technicianChart.TabIndex = 0;
			this._technicianChart.TabStop = false;
			this._technicianChart.Padding = new Padding(0, 0, 0, 15);
			
			// Adding the chart to the panel's controls makes it visible; the menu handlers and
			// command overrides refresh it from then on.
			this.Controls.Add(_technicianChart);
		}

		private void SetupContextMenuItems()
		{
			ILocalizer localizer = AdministrationAddIn.Instance.Localizer;

			// Separates the base grid's menu entries from the licensing submenu.
			baseDataGrid.ContextMenuStrip.Items.Add(new ToolStripSeparator());

			_licenseTypeToolStripMenuItem = new BrariVanToolStripMenuItem(localizer.GetLabelLocalized(LicensingMenuItemMetadataId));
			baseDataGrid.ContextMenuStrip.Items.Add(_licenseTypeToolStripMenuItem);

			// Licensing is checked once, at construction, so a change in licensing is not
			// reflected until the panel is built again.
			if (TDE.Licensing.IsItemLicensed(LicenseItemName.NamedUsers))
			{
				_namedLicenseToolStripItem = _licenseTypeToolStripMenuItem.DropDownItems.Add(
					localizer.GetLabelLocalized(NamedLicenseMenuItemMetadataId),
					null, new EventHandler(changeLicenseTypeHandler));
				_namedLicenseToolStripItem.Tag = LicenseTypeValue.NamedUser;
			}

			if (TDE.Licensing.IsItemLicensed(LicenseItemName.ConcurrentUsers))
			{
				_concurrentLicenseToolStripItem = _licenseTypeToolStripMenuItem.DropDownItems.Add(
					localizer.GetLabelLocalized(ConcurrentLicenseMenuItemMetadataId),
					null, new EventHandler(changeLicenseTypeHandler));
				_concurrentLicenseToolStripItem.Tag = LicenseTypeValue.ConcurrentUser;
			}

			// The option that sets no license type is added regardless of what is licensed.
			_noneLicenseToolStripItem = _licenseTypeToolStripMenuItem.DropDownItems.Add(
					localizer.GetLabelLocalized(NoneLicenseMenuItemMetadataId),
					null, new EventHandler(changeLicenseTypeHandler));
			_noneLicenseToolStripItem.Tag = LicenseTypeValue.None;
		}

		private void changeLicenseTypeHandler(object sender, EventArgs e)
		{
			// The Tag holds the LicenseTypeValue set in SetupContextMenuItems, and this cast
			// unboxes it.
			LicenseTypeValue selectedlicenseTypeValue = (LicenseTypeValue)((ToolStripItem)sender).Tag;

			BrariVanGrid selectedGrid = this.baseDataGrid;
			// If no rows are selected, the id collection stays empty and the command still runs
			// with it.
			BrariVanDataRow[] selectedRows = selectedGrid.SelectedDataRows;

			BrariVan.Core.BOM.IdCollection technicianIds = new BrariVan.Core.BOM.IdCollection();

			foreach(BrariVanDataRow technicianRow in selectedRows)
			{
				// The unboxing cast throws if the ID column does not hold a boxed int.
				technicianIds.Add((int)technicianRow[TechnicianId]);
			}

			ChangeTechnicianLicenseTypeEventArgs args = new ChangeTechnicianLicenseTypeEventArgs(technicianIds, selectedlicenseTypeValue);

			AdministrationModule adminModule = AdministrationAddIn.Instance.AdministrationModule;

			// The command gets both the selected ids and the chosen license type through its event
			// args.
			adminModule.Commands["ChangeTechnicianLicenseType"].Execute(this, args);
			
			// Both views are reloaded, because the command changes technician rows and the license
			// counts the chart shows.
			baseDataGrid.RefreshData(true);
			_technicianChart.RefreshData();
		}
        
        public static new ConfigurationPanelDescriptor GetDescriptor()
        {
            // Uses the same panel name as CreateInstance, with the table's label id as the
            // caption.
            return new ConfigurationPanelDescriptor(AdministrationConfigurationPanelFactory.Instance, "StaffBaseDataConfigurationPanel", TechnicianTableMetadataId, Properties.Resources.technician_16);
        }
        
        #region IGuidedStepHost Members

        /// <summary>
        /// This panel does nothing for any step when asked to perform it.
        /// </summary>
        void IGuidedStepHost.PerformStep(GuidedStep guidedStep)
        {
        }

        /// <summary>
        /// For any step name other than the one handled below, it returns a descriptor with a null
        /// anchor.
        /// </summary>
        BalloonDescriptor IGuidedStepHost.RegisterStepHandlers(GuidedStep guidedStep)
        {
            Control anchor = null;
            AnchorPosition anchorPosition = AnchorPosition.End;
            Point offset = Point.Empty;
            BeakPosition beakPosition = BeakPosition.Center;
            
            switch (guidedStep.FullName)
            {
                case "CreateTechnician.ClickAddButton":
                    // Subscribes to a static event; UnregisterStepHandlers must be called with the
                    // same step name to remove it.
                    BrariVanForm.FormActivated += this.BrariVanForm_FormActivated;
                    anchor = addButton;
                    anchorPosition = AnchorPosition.Left;
                    beakPosition = BeakPosition.Right;
                    break;
            }
            return new BalloonDescriptor(anchor, anchorPosition, offset, beakPosition);
        }

        IGuidedStepHost IGuidedStepHost.UnregisterStepHandlers(GuidedStep guidedStep)
        {
            // Null means this panel names no further step host.
            IGuidedStepHost nextStepHost = null;
            switch (guidedStep.FullName)
            {
                case "CreateTechnician.ClickAddButton":
                    BrariVanForm.FormActivated -= this.BrariVanForm_FormActivated;
                    break;
            }
            return nextStepHost;
        }

        private void BrariVanForm_FormActivated(object sender, EventArgs e)
        {
            TechnicianDialog dialog = sender as TechnicianDialog;
            if (dialog != null)
            {
                // Id 0 marks a technician not yet saved, so only opening the dialog for a new
                // technician completes the step. Opening an existing one, for example Id 42,
                // leaves the step pending.
                if (dialog.Technician.Id == 0)
                {
                    GuidedTaskManager.Instance.CompleteCurrentStep(dialog);
                }
            }
        }
	
	#endregion

    }
}
