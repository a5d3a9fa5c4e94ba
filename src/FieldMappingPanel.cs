/*
 * Lets the user map directory source fields onto destination fields for users and technicians,
 * using a banded grid bound to a FieldMappingCollection built by MappingDataBuilder. Binding, the
 * AfterUpdate event and Restore Defaults all rebuild that collection through SetMappingSource,
 * along with the hidden mappings that the grid does not show. The source-field combo box loads the
 * directory schema only when it is first opened, and fetches it again once the location differs
 * from the one last fetched. On BeforeSave the grid rows are parsed back into user and technician
 * field lists, the hidden mappings are appended, and both lists are stored on the first directory
 * location. Edits report a change and mark the panel dirty only after the first binding has
 * finished.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid.Localization;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.DirectoryImporter;
using BrariVan.Core.Security;
using BrariVan.Utility.Common;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
	public class FieldMappingPanel : DirectoryImporterConfigurationPanel, IConfigurationPanel
	{
		#region Constants

		/// <summary>
		/// Help context ids passed to the console's Help call (mapping link) and set as the panel's
		/// own help context.
		/// </summary>
		private const int MappingHelpContextId = 1180;
		private const int PanelHelpContextId = 1175;
		/// <summary>
		/// Used both for the panel Title and in GetDescriptor, so the two stay consistent.
		/// </summary>
		private const int PanelTitleMetadataId = 6999;

		/// <summary>
		/// These must equal the FieldName values of userMappingColumn and techMappingColumn,
		/// because the draw, edit and enablement logic switches on them.
		/// </summary>
		private const string TechnicianMappingEnabledColumn = "TechnicianMappingEnabled";
		private const string UserMappingEnabledColumn = "UserMappingEnabled";

		/// <summary>
		/// Localized message and caption ids for the warning that IsGridContentsValid shows when no
		/// linking field is chosen.
		/// </summary>
		private const int LinkingFieldMissingMessageId = 7076;
		private const int LinkingFieldMissingCaptionId = 7075;
		/// <summary>
		/// Ids resolved by SetGridMetadata through GetMetaString; they replace the designer's
		/// captions at construction.
		/// </summary>
		private const int DestinationFieldColumnMetadataId = 7003;
		private const int SourceFieldColumnMetadataId = 7004;
		private const int LinkingFieldColumnMetadataId = 7005;
		private const int UsersColumnMetadataId = 7006;
		private const int TechniciansColumnMetadataId = 7007;
		private const int DestinationBandMetadataId = 7000;
		private const int SourceBandMetadataId = 7001;
		private const int MappingBandMetadataId = 7002;
		#endregion

		#region Private data members

		/// <summary>
		/// Copy of DirectoryLocation taken when the schema was last fetched; IsSameLocation
		/// compares against it to decide whether the combo items are stale.
		/// </summary>
		private DirectoryLocation _fetchedLocation;
		/// <summary>
		/// Rows bound to the grid; read on save, on validation and for every cell enablement check.
		/// </summary>
		private FieldMappingCollection _fieldMappingCollection;
		/// <summary>
		/// Mappings that the builder reports as invisible; they are not shown in the grid but are
		/// appended on save so they are kept.
		/// </summary>
		private ImportFieldCollection _invisibleUserMappingCollection;
		private ImportFieldCollection _invisibleTechMappingCollection;
		/// <summary>
		/// Set once the combo box is filled; Restore Defaults clears it so the next popup fetches
		/// again.
		/// </summary>
		private bool _schemaFetched;

		/// <summary>
		/// Stays true until the first BindPanelToData completes, so the change reports made during
		/// the initial binding are ignored.
		/// </summary>
		private bool _initializing = true;
		private System.ComponentModel.IContainer components;
		private BrariVan.Application.Framework.WinForms.DetailListGridControl mappingGrid;
		private DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView advBandedGridView1;
		private DevExpress.XtraGrid.Views.BandedGrid.GridBand destinationBand;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn destinationFieldColumn;
		private DevExpress.XtraGrid.Views.BandedGrid.GridBand sourceBand;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn sourceFieldColumn;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn keyColumn;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit checkEdit;
		private DevExpress.XtraGrid.Views.BandedGrid.GridBand mappingBand;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn userMappingColumn;
		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn techMappingColumn;
		private BrariVanGridView _brariVanGridView1;
		private BrariVanResizableLabel label2;
		private BrariVanResizableLabel label1;
		private FlowLayoutPanel flowLayoutPanel1;
		private BrariVan.Application.Framework.WinForms.BrariVanButton restoreDefaultsButton;
		private DevExpress.XtraEditors.Repository.RepositoryItemComboBox comboBoxEdit;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit readOnlyCheckEdit;
		private BrariVan.Application.Framework.WinForms.BrariVanLinkLabel _brariVanLinkLabel1;
		#endregion

		/// <summary>
		/// Default constructor
		/// </summary>
		public FieldMappingPanel()
		{
			// Must run first so that the columns and bands exist before SetGridMetadata assigns
			// their captions.
			InitializeComponent();
			SetGridMetadata();
			Name = "FieldMappingPanel";
			Title = AdministrationAddIn.Instance.Localizer[PanelTitleMetadataId];
			LargeImage = Properties.Resources.di_mapping;
			SmallIcon = Properties.Resources.di_mapping_small;
			_helpContextId = PanelHelpContextId;

			// Detached again in Dispose.
			BeforeSave += OnBeforeSave;
			AfterUpdate += OnAfterUpdate;
		}

		private void OnAfterUpdate(object sender, EventArgs e)
		{
			// Rebuilds the grid from the updated location while keeping the existing mappings,
			// then reports a change; the report is dropped while _initializing is set.
			SetMappingSource(DirectoryLocation, false);
			ValueChanged();
		}

		private void OnBeforeSave(object sender, EventArgs e)
		{
			ImportFieldCollection userFields;
			ImportFieldCollection techFields;
			MappingDataBuilder builder = new MappingDataBuilder();

			// The location's field lists are replaced only when the panel is dirty and the builder
			// manages to parse the rows; otherwise they are left unchanged.
			if (IsDirty && builder.ParseDataSource(_fieldMappingCollection, out userFields, out techFields))
			{
				// Hidden mappings are appended after the visible rows so that fields absent from
				// the grid survive a save.
				userFields.AddRange(_invisibleUserMappingCollection);
				techFields.AddRange(_invisibleTechMappingCollection);

				LocationConfiguration.FirstDirectoryLocation.UserFields = userFields;
				LocationConfiguration.FirstDirectoryLocation.TechnicianFields = techFields;
			}
		}

		private void SetGridMetadata()
		{
			destinationFieldColumn.Caption = AdministrationModule.GetMetaString(DestinationFieldColumnMetadataId);
			sourceFieldColumn.Caption = AdministrationModule.GetMetaString(SourceFieldColumnMetadataId);
			keyColumn.Caption = AdministrationModule.GetMetaString(LinkingFieldColumnMetadataId);
			userMappingColumn.Caption = AdministrationModule.GetMetaString(UsersColumnMetadataId);
			techMappingColumn.Caption = AdministrationModule.GetMetaString(TechniciansColumnMetadataId);
			destinationBand.Caption = AdministrationModule.GetMetaString(DestinationBandMetadataId);
			sourceBand.Caption = AdministrationModule.GetMetaString(SourceBandMetadataId);
			mappingBand.Caption = AdministrationModule.GetMetaString(MappingBandMetadataId);
		}

		#region IConfigurationPanel Members

		string IConfigurationPanel.Name
		{
			get { return Name; }
		}

		public void Save()
		{
			SaveLocationConfiguration();
			DoPanelChanged(ConfigurationPanelChangeType.PanelDataSaved);
		}

		public void Cancel()
		{
			DoPanelChanged(ConfigurationPanelChangeType.PanelDataResetToLastSave);
		}

		#endregion

		/// <summary>
		/// Creates a configuration panel descriptor
		/// </summary>
		internal static ConfigurationPanelDescriptor GetDescriptor()
		{
			return new ConfigurationPanelDescriptor(AdministrationConfigurationPanelFactory.Instance, "FieldMappingPanel",
													PanelTitleMetadataId, Properties.Resources.di_mapping_small);
		}

		/// <summary>
		/// Internal data binding
		/// </summary>
		protected override void BindPanelToData()
		{
			// Items from any earlier binding are cleared before the grid is rebound.
			base.BindPanelToData();

			comboBoxEdit.Items.Clear();

			SetMappingSource(DirectoryLocation, false);
			// Cleared only after SetMappingSource, so the ValueChanged call it may make for a
			// default configuration does not mark the panel dirty on load.
			_initializing = false;
		}

		/// <summary>
		/// Uses DirectoryLocation to bind the datasource of the mapping GridControl. If the parameter "enforceDefaults" is true
		/// the default mappings will be used instead of any existing mappings
		/// </summary>
		private void SetMappingSource(DirectoryLocation directoryLocation, bool enforceDefaults)
		{
			// A new builder is used per call because IsDefaultConfiguration, read below, reflects
			// the build done on this same instance.
			MappingDataBuilder builder = new MappingDataBuilder();
			_fieldMappingCollection = enforceDefaults ? builder.BuildDefaultFieldMappings(directoryLocation) : builder.BuildDataSource(directoryLocation);
			_invisibleUserMappingCollection = builder.GetInvisibleMappings(directoryLocation.UserFields);
			_invisibleTechMappingCollection = builder.GetInvisibleMappings(directoryLocation.TechnicianFields);

			mappingGrid.DataSource = _fieldMappingCollection;

			// When the builder fell back to defaults, the panel is reported changed so the
			// defaults count as unsaved data.
			if (builder.IsDefaultConfiguration)
			{
				ValueChanged();
			}
		}

		/// <summary>
		/// Paints a readonly checkbox in the grid if the corresponding row cell evaluates to false
		/// </summary>
		private void OnCustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
		{
			// Only the two mapping checkbox columns are custom drawn; every other cell keeps
			// default painting.
			if (e.Column.FieldName != UserMappingEnabledColumn && e.Column.FieldName != TechnicianMappingEnabledColumn)
			{
				return;
			}

			// Both columns use checkEdit or readOnlyCheckEdit, so their cell view info is a
			// CheckEditViewInfo.
			CheckEditViewInfo cellViewInfo = (CheckEditViewInfo)((GridCellInfo)e.Cell).ViewInfo;

			if (IsMappingEnabled(sender, e.Column.FieldName, e.RowHandle))
			{
				cellViewInfo.CheckInfo.State = ObjectState.Normal;
			}
			else
			{
				cellViewInfo.CheckInfo.State = ObjectState.Disabled;
			}
		}

		/// <summary>
		/// Sets a readonly checkbox as the cell editor for a given cell if the corresponding row cell evaluates to false
		/// </summary>
		private void OnCustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
		{
			// Grid row handles that map to no data-source row yield false for every column, so
			// such cells also receive the read-only editor.
			if (!IsMappingEnabled(sender, e.Column.FieldName, e.RowHandle))
			{
				e.RepositoryItem = readOnlyCheckEdit;
			}
		}

		/// <summary>
		/// Prevents editing of the selected cell if the corresponding row cell evaluates to false
		/// </summary>
		private void OnShowingEditor(object sender, CancelEventArgs e)
		{
			GridView gridView = sender as GridView;
			// Applies the same rule as drawing: no editor opens in a cell that IsMappingEnabled
			// rejects.
			e.Cancel = !IsMappingEnabled(sender, gridView.FocusedColumn.FieldName, gridView.FocusedRowHandle);
		}

		private void OnValueChanged(object sender, EventArgs e)
		{
			ValueChanged();
		}

		private void OnRestoreDefaults(object sender, EventArgs e)
		{
			// Rebuilds the rows from the default mappings and forces a fresh schema fetch on the
			// next popup.
			SetMappingSource(DirectoryLocation, true);			
			_schemaFetched = false;
		}

		private void OnQueryPopUp(object sender, CancelEventArgs e)
		{
			// Fetches when nothing has been fetched yet or the location changed; with an empty
			// Location nothing is fetched and the current items stay.
			if (!_schemaFetched || !IsSameLocation())
			{
				if (!ValueUtility.IsEmptyOrNullString(DirectoryLocation.Location))
				{
					using (new WaitCursor())
					{
						StringList list = AdministrationAddIn.Instance.AdministrationModule.Service.FetchDirectorySchema(
							DirectoryLocation.Clone(false) as DirectoryLocation);

						// The fetched list replaces the items rather than being merged with them.
						comboBoxEdit.Items.Clear();

						foreach (string item in list)
						{
							comboBoxEdit.Items.Add(item);
						}

						_schemaFetched = true;
						_fetchedLocation = DirectoryLocation.Clone(false) as DirectoryLocation;
					}
				}
			}
		}

		/// <summary>
		/// Launches the help topic win32 help
		/// </summary>
		private void OnLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			_administrationConsole.Help(MappingHelpContextId);
		}

		/// <summary>
		/// Performs any required validations of the contents of the mapping grid before
		/// grid view change (leaving the panel)
		/// </summary>
		private void OnValidatingGrid(object sender, CancelEventArgs e)
		{
			// Cancelling Validating keeps focus in the grid until at least one row is marked as a
			// linking field.
			e.Cancel = !IsGridContentsValid();
		}

		/// <summary>
		/// Prevents fixed grid elements from appearing on the grid context menu
		/// </summary>
		private void OnShowGridMenu(object sender, GridMenuEventArgs e)
		{
			// Captions for these ids are looked up through the active GridLocalizer and hidden
			// only on column header menus.
			GridStringId[] ids = new GridStringId[]
									 {
										 (GridStringId)44, 
										 (GridStringId)42, 
										 (GridStringId)56, 
										 (GridStringId)46, 
										 (GridStringId)68, 
										 (GridStringId)47
									 };

			if (e.MenuType == GridMenuType.Column)
			{
				foreach (GridStringId id in ids)
				{
					DXMenuItem item = GetItemByStringId(e.Menu, id);

					if (item != null)
					{
						item.Visible = false;	
					}					
				}
			}
		}

		private bool IsGridContentsValid()
		{
			// There is no linking required for ADSI
			if (DirectoryLocation.DirectoryType == DirectoryType.ADSI)
			{
				return true;
			}

			foreach (FieldMapping currentMapping in _fieldMappingCollection)
			{
				if (currentMapping.IsKeyField)
				{
					return true;
				}
			}

			TDE.ShowDialog(AdministrationAddIn.Instance.Localizer.GetLabelLocalized(LinkingFieldMissingMessageId), AdministrationAddIn.Instance.Localizer.GetLabelLocalized(LinkingFieldMissingCaptionId));

			return false;
		}

		private bool IsSameLocation()
		{
			// Null before the first fetch, which forces a fetch.
			if (_fetchedLocation == null)
			{
				return false;
			}

			// Relies on DirectoryLocation's Equals to compare the current location with the one
			// stored at fetch time.
			return DirectoryLocation.Clone(false).Equals(_fetchedLocation);
		}

		private bool IsMappingEnabled(object sender, string columnName, int rowHandle)
		{
			GridView gridView = sender as GridView;
			// The grid sorts by destination field, so a row handle differs from the collection
			// index and must be converted.
			int index = gridView.GetDataSourceRowIndex(rowHandle);

			if (index < 0 || index >= _fieldMappingCollection.Count)
			{
				return false;
			}

			// A user or technician checkbox is enabled only when the row has a non-empty mapping
			// name for that target; all other columns are enabled.
			switch (columnName)
			{
				case UserMappingEnabledColumn:
					return !string.IsNullOrEmpty(_fieldMappingCollection[index].UserMappingName);
				case TechnicianMappingEnabledColumn:
					return !string.IsNullOrEmpty(_fieldMappingCollection[index].TechnicianMappingName);
				default:
					return true;
			}
		}

		private void ValueChanged()
		{
			// While initializing, neither a notification is raised nor the dirty flag set.
			if (!_initializing)
			{
				DoPanelChanged(ConfigurationPanelChangeType.PanelDataChanged);
				IsConfigurationDirty = true;
			}
		}

		private DXMenuItem GetItemByStringId(DXPopupMenu menu, GridStringId id)
		{
			// Matches on the localized caption and returns the first item found, or null if none
			// matches.
			foreach (DXMenuItem item in ((DXSubMenuItem)menu).Items)
			{
				if (item.Caption == GridLocalizer.Active.GetLocalizedString(id))
				{
					return item;
				}
			}

			return null;
		}

		private void comboBoxEdit_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			ComboBoxEdit comboBox = sender as ComboBoxEdit;

			if (comboBox == null)
			{
				return;
			}

			// An EditValue that is not a string becomes null and is therefore accepted.
			e.Cancel = !IsMappingValid(comboBox.EditValue as string);
		}

		private bool IsMappingValid(string mappingValue)
		{
			if (string.IsNullOrEmpty(mappingValue))
			{
				return true;
			}

			// Parts are joined by '+'; each trimmed part must be non-empty and valid. "[Given
			// Name] + sn" passes, "a++b" fails on its empty middle part, and "first name" fails
			// because a space outside brackets is not allowed.
			string[] entries = mappingValue.Split(new char[]{'+'});

			foreach (string entry in entries)
			{
				string element = entry.Trim();
				if (string.IsNullOrEmpty(element) || !IsMappingElementValid(element))
				{
					return false;
				}
			}

			return true;
		}

		private bool IsMappingElementValid(string element)
		{
			// Accepts either one bracketed name with no inner brackets, or an unbracketed name
			// made only of letters, digits and hyphens.
			return System.Text.RegularExpressions.Regex.IsMatch(element, @"^\[[^\[\]]*\]$")
				   || System.Text.RegularExpressions.Regex.IsMatch(element, @"^[a-zA-Z0-9\-]+$");
		}


		#region Component Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}

				// Removes the handlers the constructor attached.
				BeforeSave -= OnBeforeSave;
				AfterUpdate -= OnAfterUpdate;
			}

			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FieldMappingPanel));
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf1 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf2 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf3 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf4 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			this._brariVanLinkLabel1 = new BrariVan.Application.Framework.WinForms.BrariVanLinkLabel();
			this.label2 = new BrariVan.Application.Framework.WinForms.BrariVanResizableLabel();
			this.label1 = new BrariVan.Application.Framework.WinForms.BrariVanResizableLabel();
			this.restoreDefaultsButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
			this.mappingGrid = new BrariVan.Application.Framework.WinForms.DetailListGridControl();
			this.advBandedGridView1 = new DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView();
			this.destinationBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.destinationFieldColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.sourceBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.sourceFieldColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.comboBoxEdit = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
			this.keyColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.checkEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this.mappingBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.userMappingColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.techMappingColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.readOnlyCheckEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this._brariVanGridView1 = new BrariVan.Application.Framework.WinForms.BrariVanGridView();
			this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			((System.ComponentModel.ISupportInitialize)(this.mappingGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.advBandedGridView1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.readOnlyCheckEdit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._brariVanGridView1)).BeginInit();
			this.flowLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// _brariVanLinkLabel1
			// 
			this._brariVanLinkLabel1.AutoSize = true;
			this._brariVanLinkLabel1.Dock = System.Windows.Forms.DockStyle.Top;
			this._brariVanLinkLabel1.Location = new System.Drawing.Point(0, 75);
			this._brariVanLinkLabel1.Margin = new System.Windows.Forms.Padding(0);
			this._brariVanLinkLabel1.Name = "_brariVanLinkLabel1";
			this._brariVanLinkLabel1.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
			this._brariVanLinkLabel1.Size = new System.Drawing.Size(213, 33);
			this._brariVanLinkLabel1.TabIndex = 2;
			this._brariVanLinkLabel1.TabStop = true;
			this._brariVanLinkLabel1.Text = "Learn about advanced mapping techniques";
			this._brariVanLinkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkClicked);
			// 
			// label2
			// 
			this.label2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.label2.Dock = System.Windows.Forms.DockStyle.Top;
			this.label2.IsRequired = false;
			this.label2.Location = new System.Drawing.Point(0, 39);
			this.label2.Margin = new System.Windows.Forms.Padding(0);
			this.label2.Name = "label2";
			this.label2.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
			this.label2.Size = new System.Drawing.Size(526, 36);
			this.label2.TabIndex = 1;
			this.label2.Text = "You must select at least one linking field. You can select as many fields as need" +
				"ed to establish the unique identification of a user.";
			// 
			// label1
			// 
			this.label1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.label1.Dock = System.Windows.Forms.DockStyle.Top;
			this.label1.IsRequired = false;
			this.label1.Location = new System.Drawing.Point(0, 0);
			this.label1.Margin = new System.Windows.Forms.Padding(0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(526, 39);
			this.label1.TabIndex = 0;
			this.label1.Text = resources.GetString("label1.Text");
			// 
			// restoreDefaultsButton
			// 
			this.restoreDefaultsButton.AutoSize = true;
			this.restoreDefaultsButton.Location = new System.Drawing.Point(0, 10);
			this.restoreDefaultsButton.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
			this.restoreDefaultsButton.Name = "restoreDefaultsButton";
			this.restoreDefaultsButton.Size = new System.Drawing.Size(135, 23);
			this.restoreDefaultsButton.TabIndex = 0;
			this.restoreDefaultsButton.Text = "Restore Default Mapping";
			this.restoreDefaultsButton.UseVisualStyleBackColor = true;
			this.restoreDefaultsButton.Click += new System.EventHandler(this.OnRestoreDefaults);
			// 
			// mappingGrid
			// 
			this.mappingGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			// 
			// mappingGrid.EmbeddedNavigator
			// 
			this.mappingGrid.EmbeddedNavigator.Name = "";
			this.mappingGrid.Location = new System.Drawing.Point(0, 108);
			this.mappingGrid.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.mappingGrid.LookAndFeel.UseWindowsXPTheme = true;
			this.mappingGrid.MainView = this.advBandedGridView1;
			this.mappingGrid.Margin = new System.Windows.Forms.Padding(0);
			this.mappingGrid.Name = "mappingGrid";
			this.mappingGrid.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
			this.mappingGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.checkEdit,
            this.comboBoxEdit,
            this.readOnlyCheckEdit});
			this.mappingGrid.Size = new System.Drawing.Size(526, 129);
			this.mappingGrid.TabIndex = 3;
			this.mappingGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.advBandedGridView1,
            this._brariVanGridView1});
			this.mappingGrid.Validating += new System.ComponentModel.CancelEventHandler(this.OnValidatingGrid);
			// 
			// advBandedGridView1
			// 
			this.advBandedGridView1.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.destinationBand,
            this.sourceBand,
            this.mappingBand});
			this.advBandedGridView1.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.destinationFieldColumn,
            this.sourceFieldColumn,
            this.keyColumn,
            this.userMappingColumn,
            this.techMappingColumn});
			this.advBandedGridView1.GridControl = this.mappingGrid;
			this.advBandedGridView1.Name = "advBandedGridView1";
			this.advBandedGridView1.OptionsView.ColumnAutoWidth = true;
			this.advBandedGridView1.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
			this.advBandedGridView1.OptionsView.ShowGroupPanel = false;
			this.advBandedGridView1.OptionsView.ShowIndicator = false;
			this.advBandedGridView1.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.destinationFieldColumn, DevExpress.Data.ColumnSortOrder.Ascending)});
			this.advBandedGridView1.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.OnCustomRowCellEdit);
			this.advBandedGridView1.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.OnCustomDrawCell);
			this.advBandedGridView1.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.OnShowingEditor);
			this.advBandedGridView1.ShowGridMenu += new DevExpress.XtraGrid.Views.Grid.GridMenuEventHandler(this.OnShowGridMenu);
			// 
			// destinationBand
			// 
			this.destinationBand.Caption = "BrariVan! Destination";
			this.destinationBand.Columns.Add(this.destinationFieldColumn);
			this.destinationBand.Name = "destinationBand";
			this.destinationBand.Width = 122;
			// 
			// destinationFieldColumn
			// 
			this.destinationFieldColumn.AppearanceCell.BackColor = System.Drawing.SystemColors.ControlLight;
			this.destinationFieldColumn.AppearanceCell.BackColor2 = System.Drawing.SystemColors.ControlLight;
			this.destinationFieldColumn.AppearanceCell.Options.UseBackColor = true;
			this.destinationFieldColumn.Caption = "Field Name";
			this.destinationFieldColumn.FieldName = "DisplayName";
			this.destinationFieldColumn.Name = "destinationFieldColumn";
			this.destinationFieldColumn.OptionsColumn.AllowEdit = false;
			this.destinationFieldColumn.OptionsColumn.AllowFocus = false;
			this.destinationFieldColumn.OptionsColumn.AllowMove = false;
			this.destinationFieldColumn.OptionsColumn.ReadOnly = true;
			this.destinationFieldColumn.Visible = true;
			this.destinationFieldColumn.Width = 122;
			// 
			// sourceBand
			// 
			this.sourceBand.Caption = "Directory Service Data Source";
			this.sourceBand.Columns.Add(this.sourceFieldColumn);
			this.sourceBand.Columns.Add(this.keyColumn);
			this.sourceBand.Name = "sourceBand";
			this.sourceBand.Width = 225;
			// 
			// sourceFieldColumn
			// 
			this.sourceFieldColumn.Caption = "Field Name";
			this.sourceFieldColumn.ColumnEdit = this.comboBoxEdit;
			this.sourceFieldColumn.FieldName = "Source";
			this.sourceFieldColumn.Name = "sourceFieldColumn";
			this.sourceFieldColumn.Visible = true;
			this.sourceFieldColumn.Width = 150;
			// 
			// comboBoxEdit
			// 
			this.comboBoxEdit.AutoHeight = false;
			this.comboBoxEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEdit.Name = "comboBoxEdit";
			this.comboBoxEdit.SelectedValueChanged += new System.EventHandler(this.OnValueChanged);
			this.comboBoxEdit.EditValueChanged += new System.EventHandler(this.OnValueChanged);
			this.comboBoxEdit.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.OnQueryPopUp);
			this.comboBoxEdit.Validating += new System.ComponentModel.CancelEventHandler(this.comboBoxEdit_Validating);
			// 
			// keyColumn
			// 
			this.keyColumn.Caption = "Linking Field";
			this.keyColumn.ColumnEdit = this.checkEdit;
			this.keyColumn.FieldName = "IsKeyField";
			this.keyColumn.Name = "keyColumn";
			this.keyColumn.Visible = true;
			// 
			// checkEdit
			// 
			this.checkEdit.AutoHeight = false;
			this.checkEdit.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.checkEdit.Name = "checkEdit";
			this.checkEdit.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
			this.checkEdit.CheckedChanged += new System.EventHandler(this.OnValueChanged);
			// 
			// mappingBand
			// 
			this.mappingBand.Caption = "Mapping";
			this.mappingBand.Columns.Add(this.userMappingColumn);
			this.mappingBand.Columns.Add(this.techMappingColumn);
			this.mappingBand.Name = "mappingBand";
			this.mappingBand.Width = 150;
			// 
			// userMappingColumn
			// 
			this.userMappingColumn.AppearanceHeader.Options.UseTextOptions = true;
			this.userMappingColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.userMappingColumn.Caption = "Users";
			this.userMappingColumn.ColumnEdit = this.checkEdit;
			this.userMappingColumn.FieldName = "UserMappingEnabled";
			this.userMappingColumn.Name = "userMappingColumn";
			this.userMappingColumn.Visible = true;
			// 
			// techMappingColumn
			// 
			this.techMappingColumn.AppearanceHeader.Options.UseTextOptions = true;
			this.techMappingColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.techMappingColumn.Caption = "Technicians";
			this.techMappingColumn.ColumnEdit = this.checkEdit;
			this.techMappingColumn.FieldName = "TechnicianMappingEnabled";
			this.techMappingColumn.Name = "techMappingColumn";
			this.techMappingColumn.Visible = true;
			// 
			// readOnlyCheckEdit
			// 
			this.readOnlyCheckEdit.AllowFocused = false;
			this.readOnlyCheckEdit.AutoHeight = false;
			this.readOnlyCheckEdit.Name = "readOnlyCheckEdit";
			this.readOnlyCheckEdit.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
			this.readOnlyCheckEdit.ReadOnly = true;
			this.readOnlyCheckEdit.ValueChecked = "42";
			this.readOnlyCheckEdit.ValueGrayed = "43";
			// 
			// _brariVanGridView1
			// 
			this._brariVanGridView1.Corrupted = false;
			this._brariVanGridView1.DisplayText = "";
			this._brariVanGridView1.GridControl = this.mappingGrid;
			this._brariVanGridView1.GridViewInfo = null;
			this._brariVanGridView1.LastError = null;
			this._brariVanGridView1.Name = "brariVanGridView1";
			this._brariVanGridView1.OptionsDetail.EnableMasterViewMode = false;
			this._brariVanGridView1.OptionsFilter.AllowColumnMRUFilterList = false;
			this._brariVanGridView1.OptionsFilter.AllowFilterEditor = false;
			this._brariVanGridView1.OptionsFilter.AllowMRUFilterList = false;
			this._brariVanGridView1.PaintStyleName = "Office2003";
			// 
			// flowLayoutPanel1
			// 
			this.flowLayoutPanel1.AutoSize = true;
			this.flowLayoutPanel1.Controls.Add(this.restoreDefaultsButton);
			this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 237);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			this.flowLayoutPanel1.Size = new System.Drawing.Size(526, 33);
			this.flowLayoutPanel1.TabIndex = 4;
			// 
			// FieldMappingPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.mappingGrid);
			this.Controls.Add(this._brariVanLinkLabel1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.flowLayoutPanel1);
			this.Margin = new System.Windows.Forms.Padding(0);
			metadataLeaf1.ComponentName = "_brariVanLinkLabel1";
			metadataLeaf1.Id = 6998;
			metadataLeaf1.ThisComponent = this._brariVanLinkLabel1;
			metadataLeaf2.ComponentName = "label2";
			metadataLeaf2.Id = 6997;
			metadataLeaf2.ThisComponent = this.label2;
			metadataLeaf3.ComponentName = "label1";
			metadataLeaf3.Id = 6996;
			metadataLeaf3.ThisComponent = this.label1;
			metadataLeaf4.ComponentName = "restoreDefaultsButton";
			metadataLeaf4.Id = 7008;
			metadataLeaf4.ThisComponent = this.restoreDefaultsButton;
			this.MetadataIds.Add(metadataLeaf1);
			this.MetadataIds.Add(metadataLeaf2);
			this.MetadataIds.Add(metadataLeaf3);
			this.MetadataIds.Add(metadataLeaf4);
			this.MinimumSize = new System.Drawing.Size(0, 260);
			this.Name = "FieldMappingPanel";
			this.Size = new System.Drawing.Size(526, 270);
			this.ConsolidateMetadataIds();
			((System.ComponentModel.ISupportInitialize)(this.mappingGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.advBandedGridView1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.readOnlyCheckEdit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._brariVanGridView1)).EndInit();
			this.flowLayoutPanel1.ResumeLayout(false);
			this.flowLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		#endregion
	}
}
