// Stands in for DevExpress XtraGrid (ColumnView).
namespace DevExpress.XtraGrid.Views.Base
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Data;
	using System.Text.RegularExpressions;
	using System.Windows.Forms;
	using DevExpress.Data;
	using DevExpress.XtraGrid.Columns;

	/// <summary>A view of rows and columns: reads the grid's data source, filters and sorts it,
	/// keeps the focused and selected rows. Row handles are positions in the filtered, sorted rows.</summary>
	public abstract class ColumnView : BaseView
	{
		#region Fields

		private readonly GridColumnCollection _columns;
		private readonly GridColumnSortInfoCollection _sortInfo = new GridColumnSortInfoCollection();
		private readonly List<int> _rows = new List<int>();
		private readonly HashSet<object> _selected = new HashSet<object>();
		private object _focusedRow;
		private readonly Dictionary<string, object> _unboundValues = new Dictionary<string, object>();
		private IList _list;
		private PropertyDescriptorCollection _properties;
		private int _focusedRowHandle = GridControl.InvalidRowHandle;
		private GridColumn _focusedColumn;
		private string _activeFilterString = string.Empty;
		private bool _activeFilterEnabled = true;
		private bool _noFocus;
		private bool _refreshing;

		#endregion

		/// <summary>A view without columns.</summary>
		protected ColumnView()
		{
			_columns = CreateColumnCollection();
		}

		#region Properties

		/// <summary>The columns.</summary>
		public GridColumnCollection Columns { get { return _columns; } }

		/// <summary>The sort columns.</summary>
		public GridColumnSortInfoCollection SortInfo { get { return _sortInfo; } }

		/// <summary>Number of rows shown.</summary>
		public int RowCount { get { return _rows.Count; } }

		/// <summary>Number of data rows shown.</summary>
		public int DataRowCount { get { return _rows.Count; } }

		/// <summary>The data source list the rows come from.</summary>
		internal IList DataList { get { return _list; } }

		/// <summary>Handle of the focused row; <see cref="GridControl.InvalidRowHandle"/> when none.</summary>
		public int FocusedRowHandle
		{
			get { return _focusedRowHandle; }
			set
			{
				int handle = IsValidRowHandle(value) ? value : GridControl.InvalidRowHandle;
				_noFocus = handle == GridControl.InvalidRowHandle;
				if (handle == _focusedRowHandle)
					return;
				int previous = _focusedRowHandle;
				_focusedRowHandle = handle;
				_focusedRow = GetRow(handle);
				bool selectionChanged = SelectOnly(handle);
				if (GridControl != null)
					GridControl.ShowFocus();
				OnFocusedRowChanged(new FocusedRowChangedEventArgs(previous, handle));
				if (selectionChanged)
					OnSelectionChanged(new SelectionChangedEventArgs());
			}
		}

		/// <summary>The focused column.</summary>
		public GridColumn FocusedColumn { get { return _focusedColumn; } set { _focusedColumn = value; } }

		/// <summary>The visible columns in display order.</summary>
		internal IList<GridColumn> VisibleColumns
		{
			get
			{
				List<GridColumn> visible = new List<GridColumn>();
				foreach (GridColumn column in _columns)
					if (column.Visible)
						visible.Add(column);
				visible.Sort((a, b) => a.VisibleIndex.CompareTo(b.VisibleIndex));
				return visible;
			}
		}

		/// <summary>The filter, in criteria text such as <c>[Name] = 'x'</c>.</summary>
		public string ActiveFilterString
		{
			get { return _activeFilterString; }
			set
			{
				value = value ?? string.Empty;
				if (value == _activeFilterString)
					return;
				_activeFilterString = value;
				RefreshData();
			}
		}

		/// <summary>Whether the filter applies.</summary>
		public bool ActiveFilterEnabled
		{
			get { return _activeFilterEnabled; }
			set { _activeFilterEnabled = value; RefreshData(); }
		}

		/// <summary>Whether several rows may be selected (GridView reads its selection options).</summary>
		protected virtual bool OptionsSelectionMultiSelect { get { return false; } }

		/// <summary>Whether cells may be edited.</summary>
		protected internal virtual bool IsEditable { get { return false; } }

		#endregion

		#region Events

		/// <summary>Raised when the focused row changes.</summary>
		public event FocusedRowChangedEventHandler FocusedRowChanged;

		/// <summary>Raised when the selected rows change.</summary>
		public event SelectionChangedEventHandler SelectionChanged;

		/// <summary>Raised to read or store an unbound cell value.</summary>
		public event CustomColumnDataEventHandler CustomUnboundColumnData;

		/// <summary>Raised to let the handler change a cell's display text.</summary>
		public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;

		/// <summary>Raised after a cell value was changed.</summary>
		public event CellValueChangedEventHandler CellValueChanged;

		#endregion

		#region Rows

		/// <summary>Whether <paramref name="rowHandle"/> is a row shown.</summary>
		internal bool IsValidRowHandle(int rowHandle)
		{
			return rowHandle >= 0 && rowHandle < _rows.Count;
		}

		/// <summary>Whether <paramref name="rowHandle"/> is a data row (not a group or new-item row).</summary>
		public bool IsDataRow(int rowHandle)
		{
			return IsValidRowHandle(rowHandle);
		}

		/// <summary>Index in the data source of the row <paramref name="rowHandle"/>, or -1.</summary>
		public int GetDataSourceRowIndex(int rowHandle)
		{
			return IsValidRowHandle(rowHandle) ? _rows[rowHandle] : -1;
		}

		/// <summary>The data source row object (a DataRowView for tables), or null.</summary>
		public object GetRow(int rowHandle)
		{
			return IsValidRowHandle(rowHandle) ? _list[_rows[rowHandle]] : null;
		}

		/// <summary>The DataRow of the row, or null when the source is not a table.</summary>
		public DataRow GetDataRow(int rowHandle)
		{
			object row = GetRow(rowHandle);
			DataRowView view = row as DataRowView;
			return view != null ? view.Row : row as DataRow;
		}

		/// <summary>A cell value.</summary>
		public object GetRowCellValue(int rowHandle, GridColumn column)
		{
			if (column == null || !IsValidRowHandle(rowHandle))
				return null;
			return GetListValue(_rows[rowHandle], rowHandle, column);
		}

		/// <summary>A cell value by field name (fields without a column too).</summary>
		public object GetRowCellValue(int rowHandle, string fieldName)
		{
			GridColumn column = _columns.ColumnByFieldName(fieldName);
			if (column != null)
				return GetRowCellValue(rowHandle, column);
			return IsValidRowHandle(rowHandle) ? GetFieldValue(_list[_rows[rowHandle]], fieldName) : null;
		}

		/// <summary>The text a cell shows, after CustomColumnDisplayText.</summary>
		internal string GetRowCellDisplayText(int rowHandle, GridColumn column)
		{
			object value = GetRowCellValue(rowHandle, column);
			CustomColumnDisplayTextEventArgs e = new CustomColumnDisplayTextEventArgs(column, value, column.DisplayFormat.GetDisplayText(value));
			OnCustomColumnDisplayText(e);
			return e.DisplayText;
		}

		/// <summary>Sets a cell value in the data source (or through CustomUnboundColumnData).</summary>
		public void SetRowCellValue(int rowHandle, GridColumn column, object value)
		{
			if (column == null || !IsValidRowHandle(rowHandle))
				return;
			int index = _rows[rowHandle];
			object row = _list[index];
			if (column.UnboundType != UnboundColumnType.Bound)
			{
				_unboundValues[index + "\u0001" + column.FieldName] = value;
				if (CustomUnboundColumnData != null)
					CustomUnboundColumnData(this, new CustomColumnDataEventArgs(column, rowHandle, row, value, false));
			}
			else
				SetFieldValue(row, column.FieldName, value);
			OnCellValueChanged(new CellValueChangedEventArgs(rowHandle, column, value));
			Invalidate();
		}

		/// <summary>Sets a cell value by field name.</summary>
		public void SetRowCellValue(int rowHandle, string fieldName, object value)
		{
			SetRowCellValue(rowHandle, _columns.ColumnByFieldName(fieldName), value);
		}

		/// <summary>The handle of the first row whose <paramref name="fieldName"/> equals <paramref name="value"/>, or InvalidRowHandle.</summary>
		public int LocateByValue(string fieldName, object value)
		{
			for (int handle = 0; handle < _rows.Count; handle++)
				if (object.Equals(Convert(GetRowCellValue(handle, fieldName)), Convert(value)))
					return handle;
			return GridControl.InvalidRowHandle;
		}

		#endregion

		#region Selection

		/// <summary>Handles of the selected rows, in row order.</summary>
		public int[] GetSelectedRows()
		{
			List<int> handles = new List<int>();
			for (int handle = 0; handle < _rows.Count; handle++)
				if (_selected.Contains(RowKey(handle)))
					handles.Add(handle);
			if (handles.Count == 0 && IsValidRowHandle(_focusedRowHandle) && !OptionsSelectionMultiSelect)
				handles.Add(_focusedRowHandle);
			return handles.ToArray();
		}

		/// <summary>Whether the row is selected.</summary>
		public bool IsRowSelected(int rowHandle)
		{
			return IsValidRowHandle(rowHandle) && _selected.Contains(RowKey(rowHandle));
		}

		/// <summary>Makes the row the only one selected; true when the selection changed.</summary>
		private bool SelectOnly(int rowHandle)
		{
			bool valid = IsValidRowHandle(rowHandle);
			if (_selected.Count == (valid ? 1 : 0) && (!valid || _selected.Contains(RowKey(rowHandle))))
				return false;
			_selected.Clear();
			if (valid)
				_selected.Add(RowKey(rowHandle));
			return true;
		}

		/// <summary>Selects all rows.</summary>
		public void SelectAll()
		{
			for (int handle = 0; handle < _rows.Count; handle++)
				_selected.Add(RowKey(handle));
			if (GridControl != null)
				GridControl.ShowFocus();
			OnSelectionChanged(new SelectionChangedEventArgs());
		}

		/// <summary>Unselects all rows.</summary>
		public void ClearSelection()
		{
			_selected.Clear();
			if (GridControl != null)
				GridControl.ShowFocus();
			OnSelectionChanged(new SelectionChangedEventArgs());
		}

		/// <summary>Sets the selection to the given handles (the grid's display calls this).</summary>
		internal void SetSelection(IEnumerable<int> rowHandles)
		{
			HashSet<object> selected = new HashSet<object>();
			foreach (int handle in rowHandles)
				if (IsValidRowHandle(handle))
					selected.Add(RowKey(handle));
			if (selected.SetEquals(_selected))
				return;
			_selected.Clear();
			_selected.UnionWith(selected);
			OnSelectionChanged(new SelectionChangedEventArgs());
		}

		#endregion

		#region Columns

		/// <summary>Creates a visible column for each field of the data source.</summary>
		internal void PopulateColumns()
		{
			ResolveList();
			if (_properties == null)
				return;
			_columns.Clear();
			foreach (PropertyDescriptor property in _properties)
				if (property.IsBrowsable)
					_columns.AddField(property.Name);
		}

		/// <summary>Called when a column changed.</summary>
		protected internal virtual void OnColumnChanged(GridColumn column)
		{
			if (!IsUpdateLocked && GridControl != null)
				GridControl.RebuildColumns();
		}

		/// <summary>Called when a column's sort order changed.</summary>
		protected internal virtual void OnSortChanged(GridColumn column)
		{
			if (column.SortOrder == ColumnSortOrder.None)
				column.SortIndex = -1;
			else if (column.SortIndex < 0)
				column.SortIndex = _columns.Count;
			RefreshData();
		}

		/// <summary>Removes the sorting of all columns.</summary>
		internal void ClearSorting()
		{
			_sortInfo.Clear();
			foreach (GridColumn column in _columns)
			{
				column.SortIndex = -1;
				if (column.SortOrder != ColumnSortOrder.None)
					column.SortOrder = ColumnSortOrder.None;
			}
		}

		/// <summary>Removes the filter.</summary>
		internal void ClearColumnsFilter()
		{
			ActiveFilterString = string.Empty;
		}

		/// <summary>The type of a column's values.</summary>
		internal Type GetColumnType(GridColumn column)
		{
			switch (column.UnboundType)
			{
				case UnboundColumnType.Boolean: return typeof(bool);
				case UnboundColumnType.String: return typeof(string);
				case UnboundColumnType.Integer: return typeof(int);
				case UnboundColumnType.Decimal: return typeof(decimal);
				case UnboundColumnType.DateTime: return typeof(DateTime);
				case UnboundColumnType.Object: return typeof(object);
			}
			PropertyDescriptor property = _properties == null ? null : _properties.Find(column.FieldName, true);
			if (property == null)
				return typeof(object);
			return Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
		}

		/// <summary>Creates the column collection.</summary>
		protected virtual GridColumnCollection CreateColumnCollection()
		{
			return new GridColumnCollection(this);
		}

		#endregion

		#region Data

		/// <summary>Reads the data source again: filters, sorts, keeps focus and selection where it can.</summary>
		public override void RefreshData()
		{
			if (IsUpdateLocked || _refreshing)
				return;
			_refreshing = true;
			try
			{
				RefreshRows();
			}
			finally
			{
				_refreshing = false;
			}
		}

		private void RefreshRows()
		{
			object focusedRow = _focusedRow;
			IList oldList = _list;
			ResolveList();
			bool populated = _columns.Count == 0 && _properties != null && GridControl != null && GridControl.MainView == this;
			if (populated)
			{
				BeginUpdate();
				PopulateColumns();
				CancelUpdate();
			}
			_rows.Clear();
			if (!object.ReferenceEquals(oldList, _list))
				_unboundValues.Clear();
			if (_list != null)
			{
				// While the rows are filtered and sorted, handles are data source indexes, so
				// CustomUnboundColumnData handlers can read other cells of the row by handle.
				for (int i = 0; i < _list.Count; i++)
					_rows.Add(i);
				List<int> rows = ApplyFilter();
				rows.Sort(CompareRows);
				_rows.Clear();
				_rows.AddRange(rows);
			}
			HashSet<object> shown = new HashSet<object>();
			for (int i = 0; i < _rows.Count; i++)
				shown.Add(RowKey(i));
			_selected.IntersectWith(shown);
			int handle = GridControl.InvalidRowHandle;
			if (focusedRow != null)
				for (int i = 0; i < _rows.Count; i++)
					if (SameRow(_list[_rows[i]], focusedRow))
						handle = i;
			if (handle == GridControl.InvalidRowHandle && _rows.Count > 0 && _focusedRowHandle >= 0)
				handle = Math.Min(_focusedRowHandle, _rows.Count - 1);
			if (handle == GridControl.InvalidRowHandle && _rows.Count > 0 && !_noFocus)
				handle = 0;
			if (GridControl != null && GridControl.MainView == this && (populated || !object.ReferenceEquals(oldList, _list)))
				GridControl.RebuildColumns();
			else if (GridControl != null)
				GridControl.RebuildRows();
			bool noFocus = _noFocus;
			int previous = _focusedRowHandle;
			bool changed = previous != handle || !SameRow(GetRow(handle), focusedRow);
			_focusedRowHandle = handle;
			_focusedRow = GetRow(handle);
			// a multi-selection stays while the focus is in it; focus moved elsewhere selects the focused row
			bool selectionChanged = changed && (!OptionsSelectionMultiSelect || !IsRowSelected(handle)) && SelectOnly(handle);
			if (GridControl != null)
				GridControl.ShowFocus();
			if (changed)
				OnFocusedRowChanged(new FocusedRowChangedEventArgs(previous, handle));
			if (selectionChanged)
				OnSelectionChanged(new SelectionChangedEventArgs());
			_noFocus = noFocus && handle == GridControl.InvalidRowHandle;
		}

		/// <summary>What identifies the row of a handle across refreshes: its DataRow, or the row object.</summary>
		private object RowKey(int rowHandle)
		{
			object row = GetRow(rowHandle);
			DataRowView view = row as DataRowView;
			return view != null ? view.Row : row;
		}

		private static bool SameRow(object a, object b)
		{
			if (object.ReferenceEquals(a, b))
				return true;
			DataRowView x = a as DataRowView;
			DataRowView y = b as DataRowView;
			return x != null && y != null && x.Row == y.Row;
		}

		/// <summary>Finds the list behind the grid's data source.</summary>
		private void ResolveList()
		{
			object source = GridControl == null ? null : GridControl.DataSource;
			IList list = null;
			if (source != null)
			{
				IListSource listSource = source as IListSource;
				DataTable table = source as DataTable;
				if (table != null)
					list = table.DefaultView;
				else if (source is IList)
					list = (IList)source;
				else if (listSource != null)
					list = listSource.GetList();
				else if (source is IEnumerable)
					list = new ArrayList(new List<object>(System.Linq.Enumerable.Cast<object>((IEnumerable)source)));
			}
			if (!object.ReferenceEquals(list, _list))
			{
				if (_list is IBindingList)
					((IBindingList)_list).ListChanged -= OnListChanged;
				if (list is IBindingList)
					((IBindingList)list).ListChanged += OnListChanged;
			}
			_list = list;
			_properties = list == null ? null : ListBindingHelper.GetListItemProperties(list);
		}

		/// <summary>Follows changes of the data source: a changed row repaints, added or removed rows refresh.</summary>
		private void OnListChanged(object sender, ListChangedEventArgs e)
		{
			if (_refreshing || IsUpdateLocked)
				return;
			if (e.ListChangedType == ListChangedType.ItemChanged)
				Invalidate();
			else if (e.ListChangedType != ListChangedType.PropertyDescriptorAdded && e.ListChangedType != ListChangedType.PropertyDescriptorChanged && e.ListChangedType != ListChangedType.PropertyDescriptorDeleted)
				RefreshData();
		}

		/// <summary>The value of a field of a row object.</summary>
		protected object GetFieldValue(object row, string fieldName)
		{
			if (row == null || string.IsNullOrEmpty(fieldName))
				return null;
			DataRowView rowView = row as DataRowView;
			if (rowView != null)
				return rowView.Row.Table.Columns.Contains(fieldName) ? rowView[fieldName] : null;
			DataRow dataRow = row as DataRow;
			if (dataRow != null)
				return dataRow.Table.Columns.Contains(fieldName) ? dataRow[fieldName] : null;
			PropertyDescriptor property = (_properties != null ? _properties.Find(fieldName, true) : null) ?? TypeDescriptor.GetProperties(row).Find(fieldName, true);
			return property == null ? null : property.GetValue(row);
		}

		private void SetFieldValue(object row, string fieldName, object value)
		{
			DataRowView rowView = row as DataRowView;
			if (rowView != null)
			{
				rowView[fieldName] = value ?? DBNull.Value;
				rowView.EndEdit();
				return;
			}
			PropertyDescriptor property = (_properties != null ? _properties.Find(fieldName, true) : null) ?? TypeDescriptor.GetProperties(row).Find(fieldName, true);
			if (property != null && !property.IsReadOnly)
			{
				Type type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
				if (value != null && !type.IsInstanceOfType(value) && value is IConvertible)
					value = System.Convert.ChangeType(value, type);
				property.SetValue(row, value);
			}
		}

		private object GetListValue(int index, int rowHandle, GridColumn column)
		{
			object row = _list[index];
			if (column.UnboundType == UnboundColumnType.Bound)
				return GetFieldValue(row, column.FieldName);
			object value;
			_unboundValues.TryGetValue(index + "\u0001" + column.FieldName, out value);
			CustomColumnDataEventArgs e = new CustomColumnDataEventArgs(column, rowHandle, row, value, true);
			if (CustomUnboundColumnData != null)
				CustomUnboundColumnData(this, e);
			return e.Value;
		}

		private static object Convert(object value)
		{
			if (value == null || value is DBNull)
				return null;
			if (value is IConvertible && !(value is string) && !(value is bool) && !(value is DateTime) && !(value is Enum))
				return System.Convert.ToDecimal(value);
			return value;
		}

		private int CompareRows(int a, int b)
		{
			List<GridColumn> sorted = new List<GridColumn>();
			foreach (GridColumn column in _columns)
				if (column.SortOrder != ColumnSortOrder.None)
					sorted.Add(column);
			sorted.Sort((x, y) => x.SortIndex.CompareTo(y.SortIndex));
			foreach (GridColumn column in sorted)
			{
				object x = Convert(GetListValue(a, a, column));
				object y = Convert(GetListValue(b, b, column));
				int result = x == null ? (y == null ? 0 : -1) : y == null ? 1 : x.GetType() == y.GetType() && x is IComparable ? ((IComparable)x).CompareTo(y) : string.Compare(x.ToString(), y.ToString(), StringComparison.CurrentCultureIgnoreCase);
				if (result != 0)
					return column.SortOrder == ColumnSortOrder.Descending ? -result : result;
			}
			return a.CompareTo(b);
		}

		/// <summary>Indexes of the data source rows the filter lets through. The criteria text is turned
		/// into a DataView filter expression and evaluated on a table of the rows' values.</summary>
		private List<int> ApplyFilter()
		{
			List<int> rows = new List<int>();
			string filter = _activeFilterEnabled ? ToDataViewFilter(_activeFilterString) : string.Empty;
			if (filter.Length == 0)
			{
				for (int i = 0; i < _list.Count; i++)
					rows.Add(i);
				return rows;
			}
			using (DataTable table = new DataTable())
			{
				table.Locale = System.Globalization.CultureInfo.CurrentCulture;
				table.Columns.Add("\u0001index", typeof(int));
				List<string> fields = new List<string>();
				foreach (Match match in Regex.Matches(filter, @"\[([^\]]+)\]"))
				{
					string field = match.Groups[1].Value;
					if (fields.Contains(field))
						continue;
					fields.Add(field);
					GridColumn column = _columns.ColumnByFieldName(field);
					Type type = column != null ? GetColumnType(column) : typeof(object);
					if (column == null && _properties != null && _properties.Find(field, true) != null)
						type = _properties.Find(field, true).PropertyType;
					type = Nullable.GetUnderlyingType(type) ?? type;
					table.Columns.Add(field, type == typeof(object) || type.IsEnum ? typeof(string) : type);
				}
				for (int i = 0; i < _list.Count; i++)
				{
					DataRow row = table.NewRow();
					row[0] = i;
					foreach (string field in fields)
					{
						GridColumn column = _columns.ColumnByFieldName(field);
						object value = column != null ? GetListValue(i, i, column) : GetFieldValue(_list[i], field);
						DataColumn dataColumn = table.Columns[field];
						if (value == null || value is DBNull)
							value = DBNull.Value;
						else if (dataColumn.DataType == typeof(string))
							value = value.ToString();
						else if (!dataColumn.DataType.IsInstanceOfType(value))
							value = System.Convert.ChangeType(value, dataColumn.DataType);
						row[field] = value;
					}
					table.Rows.Add(row);
				}
				foreach (DataRow row in table.Select(filter))
					rows.Add((int)row[0]);
			}
			rows.Sort();
			return rows;
		}

		/// <summary>Turns criteria text (<c>Contains([F], 'x')</c>, <c>StartsWith</c>, <c>IsNull</c>, <c>==</c>, <c>&amp;&amp;</c> …) into DataView filter syntax.</summary>
		internal static string ToDataViewFilter(string criteria)
		{
			if (string.IsNullOrEmpty(criteria))
				return string.Empty;
			string s = criteria;
			s = Regex.Replace(s, @"Contains\(\s*(\[[^\]]+\])\s*,\s*'((?:[^']|'')*)'\s*\)", "$1 LIKE '%$2%'", RegexOptions.IgnoreCase);
			s = Regex.Replace(s, @"StartsWith\(\s*(\[[^\]]+\])\s*,\s*'((?:[^']|'')*)'\s*\)", "$1 LIKE '$2%'", RegexOptions.IgnoreCase);
			s = Regex.Replace(s, @"EndsWith\(\s*(\[[^\]]+\])\s*,\s*'((?:[^']|'')*)'\s*\)", "$1 LIKE '%$2'", RegexOptions.IgnoreCase);
			s = Regex.Replace(s, @"IsNull\(\s*(\[[^\]]+\])\s*\)", "$1 IS NULL", RegexOptions.IgnoreCase);
			s = Regex.Replace(s, @"(\[[^\]]+\])\s+Is\s+Null", "$1 IS NULL", RegexOptions.IgnoreCase);
			s = s.Replace("==", "=").Replace("!=", "<>").Replace("&&", " AND ").Replace("||", " OR ");
			return s;
		}

		#endregion

		#region Event raisers

		/// <summary>Raises FocusedRowChanged.</summary>
		protected virtual void OnFocusedRowChanged(FocusedRowChangedEventArgs e)
		{
			if (FocusedRowChanged != null)
				FocusedRowChanged(this, e);
		}

		/// <summary>Raises SelectionChanged.</summary>
		protected virtual void OnSelectionChanged(SelectionChangedEventArgs e)
		{
			if (SelectionChanged != null)
				SelectionChanged(this, e);
		}

		/// <summary>Raises CustomColumnDisplayText.</summary>
		protected virtual void OnCustomColumnDisplayText(CustomColumnDisplayTextEventArgs e)
		{
			if (CustomColumnDisplayText != null)
				CustomColumnDisplayText(this, e);
		}

		/// <summary>Raises CellValueChanged.</summary>
		protected virtual void OnCellValueChanged(CellValueChangedEventArgs e)
		{
			if (CellValueChanged != null)
				CellValueChanged(this, e);
		}

		/// <summary>Lets the view paint a cell; true when the cell was painted.</summary>
		protected internal virtual bool DrawCell(RowCellCustomDrawEventArgs e)
		{
			return false;
		}

		/// <summary>Whether the cell may be edited now.</summary>
		protected internal virtual bool CanEditCell(int rowHandle, GridColumn column)
		{
			return IsEditable && column.OptionsColumn.AllowEdit && !column.OptionsColumn.ReadOnly;
		}

		#endregion

		/// <inheritdoc/>
		protected override void OnUpdateEnded()
		{
			if (GridControl != null && GridControl.MainView == this)
				GridControl.RebuildColumns();
			RefreshData();
		}

		/// <inheritdoc/>
		protected internal override void OnDataSourceChanged()
		{
			int previous = _focusedRowHandle;
			_noFocus = false;
			_focusedRowHandle = GridControl.InvalidRowHandle;
			_focusedRow = null;
			_selected.Clear();
			RefreshData();
			// an emptied or replaced source that leaves no row focused still tells of the lost focus
			if (previous != GridControl.InvalidRowHandle && _focusedRowHandle == GridControl.InvalidRowHandle)
				OnFocusedRowChanged(new FocusedRowChangedEventArgs(previous, _focusedRowHandle));
		}

		/// <inheritdoc/>
		protected override void OnGridControlChanged()
		{
			RefreshData();
		}
	}
}
