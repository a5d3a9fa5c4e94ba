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
		private readonly HashSet<int> _selected = new HashSet<int>();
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

		/// <summary>Number of selected rows.</summary>
		public int SelectedRowsCount { get { return GetSelectedRows().Length; } }

		/// <summary>The data source list the rows come from.</summary>
		public IList DataList { get { return _list; } }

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
				if (!OptionsSelectionMultiSelect)
				{
					_selected.Clear();
					if (IsValidRowHandle(handle))
						_selected.Add(_rows[handle]);
				}
				if (GridControl != null)
					GridControl.ShowFocus();
				OnFocusedRowChanged(new FocusedRowChangedEventArgs(previous, handle));
			}
		}

		/// <summary>The focused column.</summary>
		public GridColumn FocusedColumn { get { return _focusedColumn; } set { _focusedColumn = value; } }

		/// <summary>The visible columns in display order.</summary>
		public IList<GridColumn> VisibleColumns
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
				OnColumnFilterChanged();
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

		/// <summary>Raised when the filter changes.</summary>
		public event EventHandler ColumnFilterChanged;

		/// <summary>Raised after a cell value was changed.</summary>
		public event CellValueChangedEventHandler CellValueChanged;

		#endregion

		#region Rows

		/// <summary>Whether <paramref name="rowHandle"/> is a row shown.</summary>
		public bool IsValidRowHandle(int rowHandle)
		{
			return rowHandle >= 0 && rowHandle < _rows.Count;
		}

		/// <summary>Whether <paramref name="rowHandle"/> is a data row (not a group or new-item row).</summary>
		public bool IsDataRow(int rowHandle)
		{
			return IsValidRowHandle(rowHandle);
		}

		/// <summary>Whether the handle is a group row (never: grouping is not shown).</summary>
		public bool IsGroupRow(int rowHandle)
		{
			return false;
		}

		/// <summary>Index in the data source of the row <paramref name="rowHandle"/>, or -1.</summary>
		public int GetDataSourceRowIndex(int rowHandle)
		{
			return IsValidRowHandle(rowHandle) ? _rows[rowHandle] : -1;
		}

		/// <summary>Handle of data source row <paramref name="dataSourceIndex"/>, or InvalidRowHandle when hidden.</summary>
		public int GetRowHandle(int dataSourceIndex)
		{
			int handle = _rows.IndexOf(dataSourceIndex);
			return handle < 0 ? GridControl.InvalidRowHandle : handle;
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

		/// <summary>The focused row object, or null.</summary>
		public object GetFocusedRow()
		{
			return GetRow(_focusedRowHandle);
		}

		/// <summary>The focused DataRow, or null.</summary>
		public DataRow GetFocusedDataRow()
		{
			return GetDataRow(_focusedRowHandle);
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

		/// <summary>A cell value of the focused row.</summary>
		public object GetFocusedRowCellValue(string fieldName)
		{
			return GetRowCellValue(_focusedRowHandle, fieldName);
		}

		/// <summary>A cell value of the focused row.</summary>
		public object GetFocusedRowCellValue(GridColumn column)
		{
			return GetRowCellValue(_focusedRowHandle, column);
		}

		/// <summary>The text a cell shows.</summary>
		public string GetRowCellDisplayText(int rowHandle, GridColumn column)
		{
			if (column == null || !IsValidRowHandle(rowHandle))
				return string.Empty;
			object value = GetRowCellValue(rowHandle, column);
			CustomColumnDisplayTextEventArgs e = new CustomColumnDisplayTextEventArgs(column, _rows[rowHandle], value, column.DisplayFormat.GetDisplayText(value));
			OnCustomColumnDisplayText(e);
			return e.DisplayText;
		}

		/// <summary>The text a cell shows.</summary>
		public string GetRowCellDisplayText(int rowHandle, string fieldName)
		{
			return GetRowCellDisplayText(rowHandle, _columns.ColumnByFieldName(fieldName));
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
					CustomUnboundColumnData(this, new CustomColumnDataEventArgs(column, index, rowHandle, row, value, false));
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

		/// <summary>Sets a cell of the focused row.</summary>
		public void SetFocusedRowCellValue(string fieldName, object value)
		{
			SetRowCellValue(_focusedRowHandle, fieldName, value);
		}

		/// <summary>The handle of the first row whose <paramref name="fieldName"/> equals <paramref name="value"/>, or InvalidRowHandle.</summary>
		public int LocateByValue(string fieldName, object value)
		{
			for (int handle = 0; handle < _rows.Count; handle++)
				if (object.Equals(Convert(GetRowCellValue(handle, fieldName)), Convert(value)))
					return handle;
			return GridControl.InvalidRowHandle;
		}

		/// <summary>Moves focus to the first row.</summary>
		public void MoveFirst()
		{
			FocusedRowHandle = 0;
		}

		/// <summary>Moves focus to the last row.</summary>
		public void MoveLast()
		{
			FocusedRowHandle = _rows.Count - 1;
		}

		/// <summary>Deletes the row from the data source.</summary>
		public void DeleteRow(int rowHandle)
		{
			if (!IsValidRowHandle(rowHandle))
				return;
			object row = _list[_rows[rowHandle]];
			DataRowView view = row as DataRowView;
			if (view != null)
				view.Delete();
			else if (!_list.IsReadOnly && !_list.IsFixedSize)
				_list.RemoveAt(_rows[rowHandle]);
			RefreshData();
		}

		#endregion

		#region Selection

		/// <summary>Handles of the selected rows, in row order.</summary>
		public int[] GetSelectedRows()
		{
			List<int> handles = new List<int>();
			for (int handle = 0; handle < _rows.Count; handle++)
				if (_selected.Contains(_rows[handle]))
					handles.Add(handle);
			if (handles.Count == 0 && IsValidRowHandle(_focusedRowHandle) && !OptionsSelectionMultiSelect)
				handles.Add(_focusedRowHandle);
			return handles.ToArray();
		}

		/// <summary>Whether the row is selected.</summary>
		public bool IsRowSelected(int rowHandle)
		{
			return IsValidRowHandle(rowHandle) && _selected.Contains(_rows[rowHandle]);
		}

		/// <summary>Selects a row.</summary>
		public void SelectRow(int rowHandle)
		{
			if (IsValidRowHandle(rowHandle) && _selected.Add(_rows[rowHandle]))
				OnSelectionChanged(new SelectionChangedEventArgs(CollectionChangeAction.Add, rowHandle));
		}

		/// <summary>Unselects a row.</summary>
		public void UnselectRow(int rowHandle)
		{
			if (IsValidRowHandle(rowHandle) && _selected.Remove(_rows[rowHandle]))
				OnSelectionChanged(new SelectionChangedEventArgs(CollectionChangeAction.Remove, rowHandle));
		}

		/// <summary>Selects all rows.</summary>
		public void SelectAll()
		{
			foreach (int index in _rows)
				_selected.Add(index);
			OnSelectionChanged(new SelectionChangedEventArgs());
		}

		/// <summary>Unselects all rows.</summary>
		public void ClearSelection()
		{
			_selected.Clear();
			OnSelectionChanged(new SelectionChangedEventArgs());
		}

		/// <summary>Sets the selection to the given handles (the grid's display calls this).</summary>
		internal void SetSelection(IEnumerable<int> rowHandles)
		{
			HashSet<int> selected = new HashSet<int>();
			foreach (int handle in rowHandles)
				if (IsValidRowHandle(handle))
					selected.Add(_rows[handle]);
			if (selected.SetEquals(_selected))
				return;
			_selected.Clear();
			_selected.UnionWith(selected);
			OnSelectionChanged(new SelectionChangedEventArgs());
		}

		#endregion

		#region Columns

		/// <summary>Creates a visible column for each field of the data source.</summary>
		public void PopulateColumns()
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
		public void ClearSorting()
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
		public void ClearColumnsFilter()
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
			object focusedRow = GetRow(_focusedRowHandle);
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
			_unboundValues.Clear();
			if (_list != null)
			{
				List<int> rows = ApplyFilter();
				rows.Sort(CompareRows);
				_rows.AddRange(rows);
			}
			_selected.IntersectWith(_rows);
			int handle = GridControl.InvalidRowHandle;
			if (focusedRow != null)
				for (int i = 0; i < _rows.Count; i++)
					if (object.ReferenceEquals(_list[_rows[i]], focusedRow))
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
			bool changed = previous != handle || !object.ReferenceEquals(GetRow(handle), focusedRow);
			_focusedRowHandle = handle;
			if (!OptionsSelectionMultiSelect)
			{
				_selected.Clear();
				if (IsValidRowHandle(handle))
					_selected.Add(_rows[handle]);
			}
			if (GridControl != null)
				GridControl.ShowFocus();
			if (changed)
				OnFocusedRowChanged(new FocusedRowChangedEventArgs(previous, handle));
			_noFocus = noFocus && handle == GridControl.InvalidRowHandle;
		}

		/// <summary>Finds the list behind the grid's data source.</summary>
		private void ResolveList()
		{
			object source = DataSource;
			IList list = null;
			if (source != null)
			{
				IListSource listSource = source as IListSource;
				DataTable table = source as DataTable;
				if (table != null)
					list = table.DefaultView;
				else if (source is DataSet && GridControl != null && !string.IsNullOrEmpty(GridControl.DataMember))
					list = ((DataSet)source).Tables[GridControl.DataMember].DefaultView;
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
			CustomColumnDataEventArgs e = new CustomColumnDataEventArgs(column, index, rowHandle, row, value, true);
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
				object x = Convert(GetListValue(a, -1, column));
				object y = Convert(GetListValue(b, -1, column));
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
						object value = column != null ? GetListValue(i, -1, column) : GetFieldValue(_list[i], field);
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

		/// <summary>Raises ColumnFilterChanged.</summary>
		protected virtual void OnColumnFilterChanged()
		{
			if (ColumnFilterChanged != null)
				ColumnFilterChanged(this, EventArgs.Empty);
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
			_noFocus = false;
			_focusedRowHandle = GridControl.InvalidRowHandle;
			_selected.Clear();
			RefreshData();
		}

		/// <inheritdoc/>
		protected override void OnGridControlChanged()
		{
			RefreshData();
		}
	}
}
