/*
 * Shows a grid of securable-data permissions, one row per wrapper from a collection that a
 * subclass supplies through GridCollection, and lets the user set the permission of the selected
 * rows. Rows are changed from the grid's right-click menu or from a second menu opened by the
 * Change button; both menus use the same click handlers, which go through SetRights. Assigning
 * SecurityRole copies that role's permissions into the rows, and DataPermissions reads them back
 * as a new dictionary. Eight commands, four for each menu, are enabled or disabled together
 * whenever the selection or ReadOnly changes. The row collection is built lazily on first use, at
 * Load or on the first SecurityRole assignment.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.Data;
using DevExpress.Utils;

using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.Security;
using BrariVan.Core.Localization;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
	public partial class SecurityPolicyGridViewBase : BrariVanPanel
	{
		/// <summary>
		/// These ids match the ones the designer assigns to the grid's context menu items, and
		/// SetupButtonMenu reuses them so both menus carry the same ids for the same action.
		/// </summary>
		private const int ContextItemFullControlMetadataID = 1713;
		private const int ContextItemReadOnlyMetadataID = 1714;
		private const int ContextItemModifyMetadataID = 1715;
		private const int ContextItemDeleteMetadataID = 1716;
		private const int ContextItemNoneMetadataID = 1896;

		protected BrariVanGrid dataPermissionsGrid;
		private BrariVan.Application.Framework.AOM.CommandObserverCollection _commandObservers;
		private BrariVan.Application.Framework.AOM.BasicCommand _setFullControlRightsCommand;
		private BrariVan.Application.Framework.AOM.BasicCommand _setNoRightsCommand;
		private BrariVan.Application.Framework.AOM.BasicCommand _setReadOnlyRightsCommand;
		private BrariVan.Application.Framework.AOM.BasicCommand _setModifyRightsCommand;
		private BrariVan.Application.Framework.AOM.BasicCommand _setFullControlRightsCommand2;
		private BrariVan.Application.Framework.AOM.BasicCommand _setNoRightsCommand2;
		private BrariVan.Application.Framework.AOM.BasicCommand _setReadOnlyRightsCommand2;
		private BrariVan.Application.Framework.AOM.BasicCommand _setModifyRightsCommand2;

		private BrariVan.Core.Security.SecurableDataPermissionDictionary _dataPermissions = new BrariVan.Core.Security.SecurableDataPermissionDictionary();
		protected BrariVanContextMenuStrip rightsContextMenu;
		BrariVanContextMenuStrip rightsButtonMenu;
		BrariVanToolStripMenuItem _fullControlItem2;
		private BrariVanToolStripMenuItem _noRightsItem2;
		private BrariVanToolStripMenuItem _readOnlyItem2;
		private BrariVanToolStripMenuItem _modifyItem2;
		private BrariVan.Core.Security.SecurityRole _securityRole;

		/// <summary>
		/// Permission applied by the Full Control menu items and given to rows whose data the
		/// assigned role has no entry for.
		/// </summary>
		private BrariVan.Core.Security.SecurableDataPermission _fullControl = BrariVan.Core.Security.SecurableDataPermission.FullControl;

		/// <summary>
		/// Kept separately so LoadGrid can reapply it once the grid has been initialized.
		/// </summary>
		private bool _readOnly = false;

		private SecurableDataPermissionDictionaryGridList _gridDataSource;


		/// <summary>
		/// InitializeComponent must run first, because the setup methods use the designer's
		/// components container, menu items and changeButton. The view key is set to the runtime
		/// type name, so each subclass gets its own key, and SetGridColumns replaces the designer's
		/// view definition.
		/// </summary>
		public SecurityPolicyGridViewBase(BrariVanForm parentForm) : base (parentForm)
		{
			InitializeComponent();
			SetupButtonMenu();
			SetupCommands();
			SetupMenuMetadata();

			dataPermissionsGrid.ViewKey = this.GetType().Name ;
			SetGridColumns(dataPermissionsGrid);
		}


		private void SetupButtonMenu()
		{
			this._fullControlItem2 = new BrariVanToolStripMenuItem("Full Control");
			this._noRightsItem2 = new BrariVanToolStripMenuItem("No Rights");
			this._readOnlyItem2 = new BrariVanToolStripMenuItem("Read Only");
			this._modifyItem2 = new BrariVanToolStripMenuItem("Modifiable");
			// 
			// _fullControlItem2
			// 
			this._fullControlItem2.Name = "_fullControlItem";
			this._fullControlItem2.Size = new System.Drawing.Size(152, 22);
		
			this._fullControlItem2.Click += new System.EventHandler(this.fullControl_Click);
			// 
			// _noRightsItem2
			// 
			this._noRightsItem2.Name = "_noRightsItem2";
			this._noRightsItem2.Size = new System.Drawing.Size(152, 22);
			
			this._noRightsItem2.Click += new System.EventHandler(this.noRights_Click);
			// 
			// _readOnlyItem2
			// 
			this._readOnlyItem2.Name = "_readOnlyItem2";
			this._readOnlyItem2.Size = new System.Drawing.Size(152, 22);
			
			this._readOnlyItem2.Click += new System.EventHandler(this.readOnly_Click);
			// 
			// _modifyItem2
			// 
			this._modifyItem2.Name = "_modifyItem2";
			this._modifyItem2.Size = new System.Drawing.Size(152, 22);
			
			this._modifyItem2.Click += new System.EventHandler(this.modifyItem_Click);
			// 
			// rightsButtonMenu
			// 


			rightsButtonMenu = new BrariVanContextMenuStrip(components);

			// The button menu is built in code rather than by the designer and is constructed with
			// the designer's components container.
			this.rightsButtonMenu.Items.AddRange(new ToolStripItem[] {
            this._fullControlItem2,
            this._noRightsItem2,
            this._readOnlyItem2,
            this._modifyItem2});
			this.SetMetadataId(_fullControlItem2, ContextItemFullControlMetadataID);
			this.SetMetadataId(_noRightsItem2, ContextItemNoneMetadataID);
			this.SetMetadataId(_readOnlyItem2, ContextItemReadOnlyMetadataID);
			this.SetMetadataId(_modifyItem2, ContextItemModifyMetadataID);
		}


		private void SetupMenuMetadata()
		{
			// Add Metadata id's for each context menu item that is linked to AOM items.
			this.SetMetadataId(_fullControlItem, ContextItemFullControlMetadataID);
			this.SetMetadataId(_noRightsItem, ContextItemNoneMetadataID);
			this.SetMetadataId(_readOnlyItem, ContextItemReadOnlyMetadataID);
			this.SetMetadataId(_modifyItem, ContextItemModifyMetadataID);
		}


		public void Dispose()
		{
			base.Dispose();
			this._commandObservers.Dispose();
		}


		/// <summary>
		/// On first access GridCollection is called and its result cached; it is called again on
		/// later access only while the cached value is null.
		/// </summary>
		protected SecurableDataPermissionDictionaryGridList GridDataSource
		{
			get
			{
				if (_gridDataSource == null)
				{
					_gridDataSource = GridCollection();
				}
				return _gridDataSource;
			}
		}


		protected string ViewKey
		{
			get { return dataPermissionsGrid.ViewKey; }
			set { dataPermissionsGrid.ViewKey = value; }
		}

		protected BrariVan.Core.Security.SecurableDataPermission FullControl 
		{
			get { return _fullControl; }
			set { _fullControl = value; }
		}

		/// <summary>
		/// The setter applies the change at once, recomputing command enabling and the row color.
		/// </summary>
		public bool ReadOnly
		{
			get { return _readOnly; }
			set
			{
				_readOnly = value;
				SetReadOnly(value);
			}
		}


		/// <summary>
		/// Each get builds a new dictionary from the current rows, so changing the returned
		/// dictionary does not change the grid.
		/// </summary>
		public BrariVan.Core.Security.SecurableDataPermissionDictionary DataPermissions 
		{
			get {return GetGridPermissions(); }
		}



		/// <summary>
		/// The setter expects a non-null role, since UpdateWithSecurityRole calls methods on it for
		/// every row.
		/// </summary>
		public BrariVan.Core.Security.SecurityRole SecurityRole
		{
			get { return _securityRole; }
			set
			{
				_securityRole = value;
				UpdateWithSecurityRole(_securityRole);
			}
		}




		/// <summary>
		/// Clears all existing view definitions, the designer's included, and hides the three
		/// wrapper fields SecurableData, SecurablePermission and FullControl; the table name is the
		/// runtime type name, like the view key.
		/// </summary>
		protected virtual void SetGridColumns(BrariVanGrid gridControl)
		{
			gridControl.ViewDefinitions.Clear();
			ViewDefinition viewDef = new ViewDefinition();

			FieldObject field1 = new FieldObject();
			FieldObject field2 = new FieldObject();
			FieldObject field3 = new FieldObject();

			field1.FieldName = "SecurableData";
			field2.FieldName = "SecurablePermission";
			field3.FieldName = "FullControl";

			viewDef.HiddenFields.Add(field1);
			viewDef.HiddenFields.Add(field2);
			viewDef.HiddenFields.Add(field3);
			viewDef.TableName = this.GetType().Name;

			gridControl.ViewDefinitions.Add(viewDef);

		}


		/// <summary>
		/// Read-only rows get the ControlLight background, editable rows the Window background.
		/// </summary>
		protected virtual void SetReadOnly(bool readOnly)
		{
			SetControlsEnabledAndDisabled();
			if (readOnly)
			{
				dataPermissionsGrid.ActiveView.Appearance.Row.BackColor = System.Drawing.SystemColors.ControlLight;
			}
			else
			{
				dataPermissionsGrid.ActiveView.Appearance.Row.BackColor = System.Drawing.SystemColors.Window;
			}
		}


		/// <summary>
		/// Every row is overwritten. For example, if the role has ReadOnly for data A and no entry
		/// for data B, row A becomes ReadOnly and row B becomes the FullControl property's value.
		/// RefreshData makes the grid show the changed wrapper values.
		/// </summary>
		protected virtual void UpdateWithSecurityRole(BrariVan.Core.Security.SecurityRole securityRole)
		{
			foreach (SecurableDataPermissionsGridWrapper wrapper in this.GridDataSource)
			{
				if (securityRole.HasPermission(wrapper.SecurableData))
				{
					wrapper.SecurablePermission = securityRole.DataPermissions[wrapper.SecurableData];
				}
				else
				{
					wrapper.SecurablePermission = GetDefaultPermission();
				}
			}
			dataPermissionsGrid.ActiveView.RefreshData();
		}


		/// <summary>
		/// Subclasses must override this, since the base throws and GridDataSource calls it on
		/// first use.
		/// </summary>
		protected virtual SecurableDataPermissionDictionaryGridList GridCollection()
		{
			throw new NotImplementedException("GridCollection baseclass");
		}


		protected  BrariVan.Core.Security.SecurableDataPermission GetDefaultPermission()
		{
			return FullControl;
		}


		/// <summary>
		/// Binds the grid to GridDataSource with the current credentials, then reapplies the stored
		/// read-only state to the now-initialized view.
		/// </summary>
		protected virtual void LoadGrid()
		{
			dataPermissionsGrid.InitializeGrid(TDE.Credentials, GridDataSource);
			dataPermissionsGrid.ActiveView.Appearance.Empty.BackColor = System.Drawing.SystemColors.Control;
			SetReadOnly(_readOnly);
		}


		private void SecurityPolicyGridViewBase_Load(object sender, EventArgs e)
		{
			LoadGrid();
		}



		private void modifyItem_Click(object sender, EventArgs e)
		{
			SetRights(BrariVan.Core.Security.SecurableDataPermission.Modify);
		}

		private void readOnly_Click(object sender, EventArgs e)
		{
			SetRights(BrariVan.Core.Security.SecurableDataPermission.ReadOnly);
		}

		private void deleteItem_Click(object sender, EventArgs e)
		{
			SetRights(BrariVan.Core.Security.SecurableDataPermission.Delete);
		}

		private void noRights_Click(object sender, EventArgs e)
		{
			SetRights(BrariVan.Core.Security.SecurableDataPermission.NoAccess);
		}

		/// <summary>
		/// Uses the FullControl property rather than a fixed value, so a subclass that changes it
		/// changes what this item sets.
		/// </summary>
		private void fullControl_Click(object sender, EventArgs e)
		{
			SetRights(FullControl);
		}

		/// <summary>
		/// Opens the button menu just below the button: x offset 0, y offset equal to the sender's
		/// height, which is changeButton.
		/// </summary>
		private void changeButton_Click(object sender, EventArgs e)
		{
			rightsButtonMenu.Show(this.changeButton, 0, ((Control)sender).Height);
		}



		private void dataPermissionsGrid_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			SetControlsEnabledAndDisabled();
		}


		/// <summary>
		/// Each observer is stored under its command's name, and the second set of names ends in
		/// "2" so its keys do not collide with the first. The first four commands are tied to the
		/// grid menu items, and the last four to the button menu items, with changeButton also
		/// added to each of those four observers.
		/// </summary>
		private void SetupCommands()
		{
			_commandObservers = new CommandObserverCollection();
			_setFullControlRightsCommand = new BasicCommand("SetFullControlRights");
			CommandObserver observer = new CommandObserver(_setFullControlRightsCommand);
			observer.Add(this._fullControlItem);
			_commandObservers[_setFullControlRightsCommand.Name] = observer;

			_setNoRightsCommand = new BasicCommand("SetNoRights");
			observer = new CommandObserver(_setNoRightsCommand);
			observer.Add(this._noRightsItem);
			_commandObservers[_setNoRightsCommand.Name] = observer;

			_setModifyRightsCommand = new BasicCommand("SetModifyRights");
			observer = new CommandObserver(_setModifyRightsCommand);
			observer.Add(this._modifyItem);
			_commandObservers[_setModifyRightsCommand.Name] = observer;

			_setReadOnlyRightsCommand = new BasicCommand("SetReadOnlyRights");
			observer = new CommandObserver(_setReadOnlyRightsCommand);
			observer.Add(this._readOnlyItem);
			_commandObservers[_setReadOnlyRightsCommand.Name] = observer;


			//duplicate for button contextmenu
			_setFullControlRightsCommand2 = new BasicCommand("SetFullControlRights2");
			observer = new CommandObserver(_setFullControlRightsCommand2);
			observer.Add(this._fullControlItem2);
			observer.Add(this.changeButton);
			_commandObservers[_setFullControlRightsCommand2.Name] = observer;

			_setNoRightsCommand2 = new BasicCommand("SetNoRights2");
			observer = new CommandObserver(_setNoRightsCommand2);
			observer.Add(this._noRightsItem2);
			observer.Add(this.changeButton);
			_commandObservers[_setNoRightsCommand2.Name] = observer;

			_setModifyRightsCommand2 = new BasicCommand("SetModifyRights2");
			observer = new CommandObserver(_setModifyRightsCommand2);
			observer.Add(this._modifyItem2);
			observer.Add(this.changeButton);
			_commandObservers[_setModifyRightsCommand2.Name] = observer;

			_setReadOnlyRightsCommand2 = new BasicCommand("SetReadOnlyRights2");
			observer = new CommandObserver(_setReadOnlyRightsCommand2);
			observer.Add(this._readOnlyItem2);
			observer.Add(this.changeButton);
			_commandObservers[_setReadOnlyRightsCommand2.Name] = observer;
		}


		/// <summary>
		/// All eight commands take one shared value: enabled only when a row is selected and
		/// ReadOnly is false. For example, a selected row with ReadOnly true disables every command
		/// in both menus.
		/// </summary>
		private void SetControlsEnabledAndDisabled()
		{
			bool rowSelected = dataPermissionsGrid.IsRowSelected;
			bool controlsEnabled = rowSelected && !ReadOnly;
			this._setReadOnlyRightsCommand.Enabled = controlsEnabled;
			this._setFullControlRightsCommand.Enabled = controlsEnabled;
			this._setNoRightsCommand.Enabled = controlsEnabled;
			this._setModifyRightsCommand.Enabled = controlsEnabled;
			this._setReadOnlyRightsCommand2.Enabled = controlsEnabled;
			this._setFullControlRightsCommand2.Enabled = controlsEnabled;
			this._setNoRightsCommand2.Enabled = controlsEnabled;
			this._setModifyRightsCommand2.Enabled = controlsEnabled;
		}


		/// <summary>
		/// The parent form is marked dirty before the loop, so it is marked even when no row is
		/// selected. Each selected wrapper is then set to the permission, and the grid is refreshed
		/// to show the new values.
		/// </summary>
		private void SetRights(SecurableDataPermission permission)
		{
			ParentBrariVanForm.IsDirty = true;

			foreach (SecurableDataPermissionsGridWrapper wrapper in dataPermissionsGrid.SelectedRows)
			{
				wrapper.SecurablePermission = permission;
			}

			dataPermissionsGrid.ActiveView.RefreshData();
		}


		private string GetTranslation(int metadataID)
		{
			return AdministrationAddIn.Instance.Localizer[metadataID];
		}



		/// <summary>
		/// If two rows share the same SecurableData, the later row's permission replaces the
		/// earlier one in the result.
		/// </summary>
		private BrariVan.Core.Security.SecurableDataPermissionDictionary GetGridPermissions()
		{
			BrariVan.Core.Security.SecurableDataPermissionDictionary permissions = new SecurableDataPermissionDictionary();
			foreach (SecurableDataPermissionsGridWrapper wrapper in GridDataSource)
			{
				permissions[wrapper.SecurableData] = wrapper.SecurablePermission;
			}
			return permissions;
		}

	}
}
