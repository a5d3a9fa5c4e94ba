namespace BrariVan.Application.Framework.WinForms
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.ComponentModel;
	using System.Configuration;
	using System.Data;
	using System.Windows.Forms;
	using BrariVan.Core.Credential;
	using BrariVan.Core.DataAccess;
	using DevExpress.Data;
	using DevExpress.XtraEditors.Repository;
	using DevExpress.XtraGrid;
	using DevExpress.XtraGrid.Columns;
	using DevExpress.XtraGrid.Localization;

	/// <summary>
	/// A grid of records: <see cref="InitializeGrid(SecurityCredentials)"/> loads the rows of the active
	/// <see cref="ViewDefinition"/> from the store (or shows a given list), <see cref="RefreshData(bool)"/> reloads them,
	/// and edited rows are written by <see cref="SaveChanges"/> through the <see cref="SaveGridDataChanges"/> handler.
	/// A tool strip above the grid ("internalMenuStrip") holds the grid's commands; a status line shows the row count.
	/// </summary>
	public class BrariVanGrid : UserControl, IMetadataHost, IPersistComponentSettings
	{
		#region Fields

		private readonly GridControl _gridControl = new GridControl();
		private readonly BrariVanGridView _view = new BrariVanGridView();
		private readonly ToolStrip internalMenuStrip = new ToolStrip();
		private readonly Label _statusLabel = new Label();
		private readonly MetadataIdCollection _metadataIds = new MetadataIdCollection();
		private readonly Collection<ViewDefinition> _viewDefinitions = new Collection<ViewDefinition>();
		private readonly GridRenderer _renderer = new GridRenderer();
		private ViewDefinition _activeViewDefinition;
		private SecurityCredentials _credentials;
		private object _listSource;
		private BrariVanDataTable _table;
		private bool _showStatus;

		#endregion

		#region Events

		/// <summary>Raised after the rows were loaded again.</summary>
		public event EventHandler DataRefreshed;

		/// <summary>Raised after the rows were loaded again, with the reloaded ids.</summary>
		public event EventHandler<GridDataChangedEventArgs> GridDataChanged;

		/// <summary>Raised when a row of the table changed.</summary>
		public event DataRowChangeEventHandler RowChanged;

		/// <summary>Raised when another row is focused.</summary>
		public event EventHandler<RowChangedEventArgs> SelectedRowChanged;

		/// <summary>Raised when the selection changed.</summary>
		public event SelectionChangedEventHandler SelectionChanged;

		/// <summary>Raised by <see cref="SaveChanges"/> to write the changed rows.</summary>
		public event EventHandler<SaveGridDataChangesEventArgs> SaveGridDataChanges;

		#endregion

		#region Constructors

		static BrariVanGrid()
		{
			if (!(GridLocalizer.Active is BrariVanGridLocalizer))
				GridLocalizer.Active = new BrariVanGridLocalizer();
		}

		/// <summary>Creates the grid.</summary>
		public BrariVanGrid()
		{
			internalMenuStrip.Name = "internalMenuStrip";
			internalMenuStrip.Visible = false;
			internalMenuStrip.Dock = DockStyle.Top;
			_statusLabel.Dock = DockStyle.Bottom;
			_statusLabel.Visible = false;
			_statusLabel.AutoSize = false;
			_statusLabel.Height = 18;
			_gridControl.Dock = DockStyle.Fill;
			_gridControl.MainView = _view;
			// Rows are browsed here and edited in their dialogs (double-click, Enter).
			_view.OptionsBehavior.Editable = false;
			_view.FocusedRowChanged += delegate(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
			{
				if (SelectedRowChanged != null)
					SelectedRowChanged(this, new RowChangedEventArgs(e.FocusedRowHandle));
			};
			_view.SelectionChanged += delegate(object sender, SelectionChangedEventArgs e)
			{
				if (SelectionChanged != null)
					SelectionChanged(this, e);
			};
			_view.DoubleClick += delegate(object sender, EventArgs e) { OnDoubleClick(e); };
			_view.KeyDown += delegate(object sender, KeyEventArgs e) { OnKeyDown(e); };
			_view.AutoRefreshDue += delegate
			{
				if (AllowAutoRefresh && !HasChanges())
					RefreshData(true);
			};
			Controls.Add(_gridControl);
			Controls.Add(internalMenuStrip);
			Controls.Add(_statusLabel);
		}

		#endregion

		#region Properties

		/// <summary>True when grid views may be published to other users (set by the client from licence and security).</summary>
		public static bool AllowPublishing { get; set; }

		/// <summary>The view of the grid.</summary>
		[Browsable(false)]
		public BrariVanGridView ActiveView
		{
			get { return _view; }
		}

		/// <summary>The views the grid can show.</summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public Collection<ViewDefinition> ViewDefinitions
		{
			get { return _viewDefinitions; }
		}

		/// <summary>The view shown: the one set, else the first of <see cref="ViewDefinitions"/>.</summary>
		[Browsable(false)]
		public ViewDefinition ActiveViewDefinition
		{
			get
			{
				if (_activeViewDefinition == null && _viewDefinitions.Count > 0)
					_activeViewDefinition = _viewDefinitions[0];
				return _activeViewDefinition;
			}
			set { _activeViewDefinition = value; }
		}

		/// <summary>The metadata entries of the grid's tool strip.</summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public MetadataIdCollection MetadataIds
		{
			get { return _metadataIds; }
		}

		/// <summary>How the grid is painted.</summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public GridRenderer Renderer
		{
			get { return _renderer; }
		}

		/// <summary>The key of the grid's user settings.</summary>
		public string ViewKey { get; set; }

		/// <summary>Whether the user can manage views.</summary>
		[DefaultValue(ViewManagementType.None)]
		public ViewManagementType ViewManagementType { get; set; }

		/// <summary>True to let the view reload its rows by itself.</summary>
		[DefaultValue(false)]
		public bool AllowAutoRefresh { get; set; }

		/// <summary>True to offer the column menu.</summary>
		public bool AllowColumnMenu
		{
			get { return _view.OptionsMenu.EnableColumnMenu; }
			set { _view.OptionsMenu.EnableColumnMenu = value; }
		}

		/// <summary>True to let the user move and size columns.</summary>
		public bool AllowCustomizing
		{
			get { return _view.OptionsCustomization.AllowColumnMoving; }
			set
			{
				_view.OptionsCustomization.AllowColumnMoving = value;
				_view.OptionsCustomization.AllowColumnResizing = value;
			}
		}

		/// <summary>True to let the user filter the rows.</summary>
		public bool AllowFiltering
		{
			get { return _view.OptionsCustomization.AllowFilter; }
			set
			{
				_view.OptionsCustomization.AllowFilter = value;
				_view.OptionsFilter.AllowFilter = value;
			}
		}

		/// <summary>True to offer a print preview.</summary>
		[DefaultValue(false)]
		public bool AllowPreviewing { get; set; }

		/// <summary>True to offer view management.</summary>
		[DefaultValue(false)]
		public bool AllowViewManagement { get; set; }

		/// <summary>True to keep the views when the grid is disposed.</summary>
		[DefaultValue(false)]
		public bool AutoSaveViews { get; set; }

		/// <summary>True to keep the user settings when the grid is disposed.</summary>
		[DefaultValue(false)]
		public bool SaveSettings { get; set; }

		/// <summary>True to keep the filter in the user settings.</summary>
		[DefaultValue(false)]
		public bool StoreFilter { get; set; }

		/// <summary>True to keep the grouping in the user settings.</summary>
		[DefaultValue(false)]
		public bool StoreGrouping { get; set; }

		/// <summary>True to let several rows be selected.</summary>
		public bool MultiSelect
		{
			get { return _view.OptionsSelection.MultiSelect; }
			set { _view.OptionsSelection.MultiSelect = value; }
		}

		/// <summary>True to show the filter row.</summary>
		public bool ShowAutoFilterRow
		{
			get { return _view.OptionsView.ShowAutoFilterRow; }
			set { _view.OptionsView.ShowAutoFilterRow = value; }
		}

		/// <summary>True to show the group panel.</summary>
		public bool ShowGroupPanel
		{
			get { return _view.OptionsView.ShowGroupPanel; }
			set { _view.OptionsView.ShowGroupPanel = value; }
		}

		/// <summary>True to show the row indicator.</summary>
		public bool ShowIndicator
		{
			get { return _view.OptionsView.ShowIndicator; }
			set { _view.OptionsView.ShowIndicator = value; }
		}

		/// <summary>True to size every column to its content.</summary>
		[DefaultValue(false)]
		public bool ShowBestFitAllColumns
		{
			get { return !_view.OptionsView.ColumnAutoWidth; }
			set { _view.OptionsView.ColumnAutoWidth = !value; }
		}

		/// <summary>True to show the row count below the grid.</summary>
		[DefaultValue(false)]
		public bool ShowStatus
		{
			get { return _showStatus; }
			set
			{
				_showStatus = value;
				_statusLabel.Visible = value;
			}
		}

		/// <summary>The active filter as text.</summary>
		[Browsable(false)]
		public string ActiveFilterDisplayString
		{
			get { return _view.FormattedFilter(false, false); }
		}

		/// <summary>The selected rows of a table source.</summary>
		[Browsable(false)]
		public BrariVanDataRow[] SelectedDataRows
		{
			get
			{
				List<BrariVanDataRow> rows = new List<BrariVanDataRow>();
				foreach (int handle in _view.GetSelectedRows())
					rows.Add(_view.GetDataRow(handle) as BrariVanDataRow);
				return rows.ToArray();
			}
		}

		/// <summary>The focused row of a table source, or null.</summary>
		[Browsable(false)]
		public BrariVanDataRow SelectedDataRow
		{
			get { return _view.GetDataRow(_view.FocusedRowHandle) as BrariVanDataRow; }
		}

		/// <summary>The number of selected rows.</summary>
		[Browsable(false)]
		public int SelectedDataRowCount
		{
			get { return _view.GetSelectedRows().Length; }
		}

		/// <summary>The grouped fields, outermost first; empty when the rows are not grouped.</summary>
		[Browsable(false)]
		public FieldObject[] GroupedBy
		{
			get
			{
				List<GridColumn> columns = new List<GridColumn>();
				foreach (GridColumn column in _view.Columns)
				{
					if (column.GroupIndex >= 0)
						columns.Add(column);
				}
				columns.Sort((a, b) => a.GroupIndex.CompareTo(b.GroupIndex));
				return columns.ConvertAll(c => new FieldObject(c.FieldName)).ToArray();
			}
		}

		/// <summary>The sorts of the rows, first sort first.</summary>
		[Browsable(false)]
		public SortInfo[] SortedBy
		{
			get
			{
				List<GridColumn> columns = new List<GridColumn>();
				foreach (GridColumn column in _view.Columns)
				{
					if (column.SortOrder != ColumnSortOrder.None)
						columns.Add(column);
				}
				columns.Sort((a, b) => a.SortIndex.CompareTo(b.SortIndex));
				return columns.ConvertAll(c => new SortInfo(c.FieldName, c.SortOrder)).ToArray();
			}
		}

		/// <summary>The filters of the rows, one per field, read from the view's active filter.</summary>
		[Browsable(false)]
		public FilterInfo[] FilteredBy
		{
			get
			{
				List<FilterInfo> filters = new List<FilterInfo>();
				string filter = _view.ActiveFilterEnabled ? _view.ActiveFilterString : null;
				if (string.IsNullOrEmpty(filter))
					return filters.ToArray();
				ExpressionOperator join = null;
				foreach (System.Text.RegularExpressions.Match match in ConditionPattern.Matches(filter))
				{
					if (match.Groups["join"].Success)
					{
						join = match.Groups["join"].Value.Trim().ToUpperInvariant() == "OR" ? ExpressionHelper.Or : ExpressionHelper.And;
						continue;
					}
					string fieldName = match.Groups["field"].Value;
					FilterInfo info = filters.Find(f => f.FieldName == fieldName);
					if (info == null)
					{
						GridColumn column = _view.Columns.ColumnByFieldName(fieldName);
						info = new FilterInfo(fieldName, column == null ? typeof(string) : column.ColumnType);
						filters.Add(info);
					}
					string value = match.Groups["text"].Success ? match.Groups["text"].Value.Replace("''", "'") : match.Groups["value"].Value;
					info.Expressions.Add(new Expression(ExpressionHelper.Find(match.Groups["op"].Value), value, info.Expressions.Count == 0 ? null : join));
					join = null;
				}
				return filters.ToArray();
			}
		}

		private static readonly System.Text.RegularExpressions.Regex ConditionPattern = new System.Text.RegularExpressions.Regex(
			@"\[(?<field>[^\]]+)\]\s*(?<op>Is\s+Not\s+Null|Is\s+Null|Not\s+Like|Like|<>|!=|>=|<=|=|>|<)\s*(?:'(?<text>(?:[^']|'')*)'|(?<value>(?!(?:And|Or)\b)[^\s()]+))?|(?<join>\s(?:And|Or)\s)",
			System.Text.RegularExpressions.RegexOptions.IgnoreCase);

		/// <summary>The selected row objects.</summary>
		[Browsable(false)]
		public object[] SelectedRows
		{
			get
			{
				List<object> rows = new List<object>();
				foreach (int handle in _view.GetSelectedRows())
					rows.Add(_view.GetRow(handle));
				return rows.ToArray();
			}
		}

		/// <summary>True when a row is selected.</summary>
		[Browsable(false)]
		public bool IsRowSelected
		{
			get { return _view.GetSelectedRows().Length > 0; }
		}

		bool IPersistComponentSettings.SaveSettings
		{
			get { return SaveSettings; }
			set { SaveSettings = value; }
		}

		string IPersistComponentSettings.SettingsKey
		{
			get { return ViewKey; }
			set { ViewKey = value; }
		}

		#endregion

		#region Loading

		/// <summary>Loads the rows of the active view definition from the store, read as <paramref name="credentials"/>.</summary>
		public void InitializeGrid(SecurityCredentials credentials)
		{
			_credentials = credentials;
			_listSource = null;
			LoadRows(null);
		}

		/// <summary>Shows the rows of <paramref name="dataSource"/> (a list or table).</summary>
		public void InitializeGrid(SecurityCredentials credentials, object dataSource)
		{
			_credentials = credentials;
			_listSource = dataSource;
			LoadRows(null);
		}

		/// <summary>Keeps the user settings and releases the rows.</summary>
		public void FinalizeGrid()
		{
			if (SaveSettings)
				SaveComponentSettings();
			_gridControl.DataSource = null;
			_table = null;
		}

		/// <summary>Loads the rows again; <paramref name="keepFocus"/> keeps the focused row when it is still there.</summary>
		public void RefreshData(bool keepFocus)
		{
			object key = keepFocus ? FocusedKey() : null;
			LoadRows(null);
			if (key != null)
				FocusKey(key);
		}

		/// <summary>Shows the rows of <paramref name="dataSource"/> (a list or table) instead of the ones shown.</summary>
		public void RefreshData(object dataSource)
		{
			_listSource = dataSource;
			if (dataSource == null)
				_gridControl.DataSource = null;
			else
				LoadRows(null);
		}

		/// <summary>Loads the rows again and focuses the first of the rows with <paramref name="ids"/> (may be null) still there.</summary>
		public void RefreshData(int[] ids)
		{
			int focused = _view.FocusedRowHandle;
			LoadRows(ids);
			foreach (int id in ids ?? new int[0])
			{
				if (FocusKey(id))
					return;
			}
			_view.FocusedRowHandle = Math.Min(focused, _view.DataRowCount - 1);
		}

		/// <summary>The value of <paramref name="fieldName"/> in the row <paramref name="rowHandle"/>.</summary>
		public object GetRowCellValue(int rowHandle, string fieldName)
		{
			return _view.GetRowCellValue(rowHandle, fieldName);
		}

		/// <summary>The value of <paramref name="column"/> in the row <paramref name="rowHandle"/>.</summary>
		public BrariVanCellValue GetRowCellValue(int rowHandle, GridColumn column)
		{
			return new BrariVanCellValue(_view.GetRowCellValue(rowHandle, column));
		}

		/// <summary>True when <paramref name="rowHandle"/> is a data row.</summary>
		public bool IsDataRow(int rowHandle)
		{
			return _view.IsDataRow(rowHandle);
		}

		#endregion

		#region Editing

		/// <summary>True when rows were changed and not saved.</summary>
		public bool HasChanges()
		{
			return _table != null && _table.GetChanges() != null;
		}

		/// <summary>Writes the changed rows through <see cref="SaveGridDataChanges"/> in one transaction, then keeps them as saved.</summary>
		public void SaveChanges()
		{
			DataTable changes = _table == null ? null : _table.GetChanges();
			if (changes == null)
				return;
			if (SaveGridDataChanges != null)
			{
				DBSession dbSession = DBSession.OpenNew(_credentials);
				try
				{
					using (dbSession = dbSession.Connect())
					{
						dbSession.BeginTransaction();
						try
						{
							SaveGridDataChanges(this, new SaveGridDataChangesEventArgs(changes, dbSession));
							dbSession.CommitTransaction();
						}
						catch
						{
							dbSession.RollbackTransaction();
							throw;
						}
					}
				}
				finally
				{
					dbSession.Close();
				}
			}
			_table.AcceptChanges();
		}

		#endregion

		#region Metadata and settings

		/// <summary>Resolves the metadata entries that only name their component.</summary>
		public void ConsolidateMetadataIds()
		{
			MetadataHelper.Consolidate(this, _metadataIds);
		}

		/// <summary>Restores the column widths the user left.</summary>
		public void LoadComponentSettings()
		{
			foreach (GridColumn column in _view.Columns)
				column.Width = ComponentSettings.Get(ViewKey, "Width." + column.FieldName, column.Width);
		}

		/// <summary>Keeps the column widths.</summary>
		public void SaveComponentSettings()
		{
			foreach (GridColumn column in _view.Columns)
				ComponentSettings.Set(ViewKey, "Width." + column.FieldName, column.Width);
		}

		/// <summary>Forgets the user settings.</summary>
		public void ResetComponentSettings()
		{
			ComponentSettings.Reset(ViewKey);
		}

		/// <summary>Shows the localised texts of the tool strip.</summary>
		protected override void OnCreateControl()
		{
			base.OnCreateControl();
			MetadataHelper.Apply(this, _metadataIds);
		}

		/// <summary>Keeps the user settings when asked to.</summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (SaveSettings || AutoSaveViews))
				SaveComponentSettings();
			base.Dispose(disposing);
		}

		#endregion

		#region Private methods

		private void LoadRows(int[] ids)
		{
			if (_listSource != null)
			{
				BuildColumns(ListColumns(_listSource));
				// A list is filtered in the view by the definition's filter (a table is filtered when read).
				ViewDefinition listDefinition = ActiveViewDefinition;
				if (listDefinition != null && !string.IsNullOrEmpty(listDefinition.Filter))
					_view.ActiveFilterString = listDefinition.Filter;
				_gridControl.DataSource = _listSource;
			}
			else
			{
				ViewDefinition definition = ActiveViewDefinition;
				if (definition == null || string.IsNullOrEmpty(definition.TableName))
					return;
				BrariVanDataTable table = ReadTable(definition);
				List<string> columns = new List<string>();
				foreach (DataColumn column in table.Columns)
					columns.Add(column.ColumnName);
				if (_table != null)
					_table.RowChanged -= OnTableRowChanged;
				_table = table;
				_table.RowChanged += OnTableRowChanged;
				BuildColumns(columns);
				_gridControl.DataSource = table.DefaultView;
			}
			_statusLabel.Text = _view.DataRowCount + " item(s)";
			if (DataRefreshed != null)
				DataRefreshed(this, EventArgs.Empty);
			if (GridDataChanged != null)
				GridDataChanged(this, new GridDataChangedEventArgs(ids));
		}

		private BrariVanDataTable ReadTable(ViewDefinition definition)
		{
			DataTable source;
			DBSession dbSession = DBSession.OpenNew(_credentials);
			try
			{
				using (dbSession = dbSession.Connect())
				{
					source = dbSession.GetView(definition.TableName);
				}
			}
			finally
			{
				dbSession.Close();
			}
			BrariVanDataTable table = new BrariVanDataTable();
			table.TableName = definition.TableName;
			foreach (DataColumn column in source.Columns)
				table.Columns.Add(column.ColumnName, column.DataType);
			// A table without records yet has no field columns: it gets the definition's fields, and no filter.
			List<FieldObject> fields = new List<FieldObject>(definition.KeyFields);
			fields.AddRange(definition.DefaultFields);
			foreach (FieldObject unbound in definition.UnboundFields)
				fields.RemoveAll(f => f.FieldName == unbound.FieldName);
			foreach (FieldObject field in fields)
			{
				if (!table.Columns.Contains(field.FieldName))
					table.Columns.Add(field.FieldName, typeof(string));
			}
			DataView view = new DataView(source);
			if (!string.IsNullOrEmpty(definition.Filter) && source.Rows.Count > 0)
				view.RowFilter = definition.Filter.Replace("!=", "<>").Replace("==", "=");
			foreach (DataRowView row in view)
			{
				if (definition.MaxRows > 0 && table.Rows.Count >= definition.MaxRows)
					break;
				table.Rows.Add(row.Row.ItemArray);
			}
			table.AcceptChanges();
			return table;
		}

		private static List<string> ListColumns(object dataSource)
		{
			List<string> columns = new List<string>();
			IList list = dataSource is IListSource ? ((IListSource)dataSource).GetList() : dataSource as IList;
			PropertyDescriptorCollection properties = list is ITypedList ? ((ITypedList)list).GetItemProperties(null)
				: list != null && list.Count > 0 ? TypeDescriptor.GetProperties(list[0]) : null;
			if (properties != null)
			{
				foreach (PropertyDescriptor property in properties)
					columns.Add(property.Name);
			}
			return columns;
		}

		private void BuildColumns(List<string> fieldNames)
		{
			ViewDefinition definition = ActiveViewDefinition;
			// a column read again keeps what was set on it (width, caption, options)
			Dictionary<string, GridColumn> kept = new Dictionary<string, GridColumn>(StringComparer.OrdinalIgnoreCase);
			foreach (GridColumn column in _view.Columns)
				kept[column.FieldName] = column;
			List<string> ordered = new List<string>();
			if (definition != null)
			{
				foreach (FieldObject field in definition.DefaultFields)
				{
					if (fieldNames.Exists(n => string.Equals(n, field.FieldName, StringComparison.OrdinalIgnoreCase)))
						ordered.Add(field.FieldName);
				}
			}
			foreach (string name in fieldNames)
			{
				if (!ordered.Exists(n => string.Equals(n, name, StringComparison.OrdinalIgnoreCase)))
					ordered.Add(name);
			}
			// a computed field is one column, its unbound one, even when the data has the field too
			if (definition != null)
				ordered.RemoveAll(n => definition.UnboundFields.Contains(n));
			_view.BeginUpdate();
			_view.Columns.Clear();
			int visibleIndex = 0;
			foreach (string name in ordered)
			{
				GridColumn column;
				if (kept.TryGetValue(name, out column))
					_view.Columns.Add(column);
				else
					column = _view.Columns.AddField(name);
				bool hidden = definition != null && (definition.HiddenFields.Contains(name) || definition.HideKeyFields && definition.KeyFields.Contains(name));
				column.Visible = !hidden;
				column.OptionsColumn.AllowEdit = false;
				if (!hidden)
					column.VisibleIndex = visibleIndex++;
			}
			if (definition != null)
			{
				foreach (FieldObject field in definition.UnboundFields)
				{
					GridColumn column = _view.Columns.AddField(field.FieldName);
					UnboundFieldObject unbound = field as UnboundFieldObject;
					column.UnboundType = unbound == null ? UnboundColumnType.Object : unbound.UnboundType;
					// a computed check column is ticked in place; the other columns stay read-only
					if (column.UnboundType == UnboundColumnType.Boolean)
						_view.OptionsBehavior.Editable = true;
					// a computed web-address field (its name ends in URL) is a link that opens on a click
					if (field.FieldName.EndsWith("URL", StringComparison.OrdinalIgnoreCase))
						column.ColumnEdit = new RepositoryItemHyperLinkEdit();
					column.Visible = true;
					column.VisibleIndex = visibleIndex++;
				}
			}
			_view.EndUpdate();
		}

		private object FocusedKey()
		{
			DataRow row = _view.GetDataRow(_view.FocusedRowHandle);
			string keyField = KeyField();
			return row != null && keyField != null && row.Table.Columns.Contains(keyField) ? row[keyField] : null;
		}

		private bool FocusKey(object key)
		{
			string keyField = KeyField();
			if (keyField == null)
				return false;
			int handle = _view.LocateByValue(keyField, key);
			if (handle < 0)
				return false;
			_view.FocusedRowHandle = handle;
			return true;
		}

		private string KeyField()
		{
			ViewDefinition definition = ActiveViewDefinition;
			if (definition == null || definition.KeyFields.Count == 0)
				return null;
			foreach (FieldObject field in definition.KeyFields)
			{
				if (field.IsPrimaryKey)
					return field.FieldName;
			}
			return definition.KeyFields[0].FieldName;
		}

		private void OnTableRowChanged(object sender, DataRowChangeEventArgs e)
		{
			if (RowChanged != null)
				RowChanged(this, e);
		}

		#endregion

		/// <summary>How a <see cref="BrariVanGrid"/> is painted: <see cref="Source"/> names a paint style, null for the default.</summary>
		public class GridRenderer
		{
			/// <summary>The paint style source; null for the default look.</summary>
			public object Source { get; set; }
		}
	}
}
