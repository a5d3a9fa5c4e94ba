// Stands in for DevExpress XtraGrid (GridControl).
namespace DevExpress.XtraGrid
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Windows.Forms;
	using DevExpress.LookAndFeel;
	using DevExpress.Utils;
	using DevExpress.Utils.Drawing;
	using DevExpress.Utils.Menu;
	using DevExpress.XtraEditors;
	using DevExpress.XtraEditors.Repository;
	using DevExpress.XtraEditors.ViewInfo;
	using DevExpress.XtraGrid.Columns;
	using DevExpress.XtraGrid.Views.Base;
	using DevExpress.XtraGrid.Views.Grid;
	using DevExpress.XtraGrid.Views.Grid.ViewInfo;

	/// <summary>A grid that shows its DataSource through its MainView, drawn by a WinForms DataGridView.</summary>
	public class GridControl : UserControl, System.ComponentModel.ISupportInitialize
	{
		/// <summary>The handle of no row.</summary>
		public const int InvalidRowHandle = int.MinValue;

		/// <summary>The handle of the new-item row.</summary>
		public const int NewItemRowHandle = int.MinValue + 1;

		/// <summary>The handle of the auto filter row.</summary>
		public const int AutoFilterRowHandle = int.MinValue + 2;

		#region Fields

		private readonly DataGridView _table = new DataGridView();
		private readonly Label _filterPanel = new Label();
		private readonly List<GridColumn> _shownColumns = new List<GridColumn>();
		private readonly List<BaseView> _viewCollection = new List<BaseView>();
		private readonly List<RepositoryItem> _repositoryItems = new List<RepositoryItem>();
		private object _dataSource;
		private BaseView _mainView;
		private bool _syncing;

		#endregion

		/// <summary>An empty grid with a GridView.</summary>
		public GridControl()
		{
			_table.Dock = DockStyle.Fill;
			_table.VirtualMode = true;
			_table.AllowUserToAddRows = false;
			_table.AllowUserToDeleteRows = false;
			_table.AllowUserToOrderColumns = false;
			_table.AutoGenerateColumns = false;
			_table.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			_table.BackgroundColor = SystemColors.Window;
			_table.BorderStyle = System.Windows.Forms.BorderStyle.None;
			_table.CellValueNeeded += OnCellValueNeeded;
			_table.CellValuePushed += OnCellValuePushed;
			_table.CellPainting += OnCellPainting;
			_table.CellBeginEdit += OnCellBeginEdit;
			_table.CurrentCellDirtyStateChanged += (s, e) => { if (_table.IsCurrentCellDirty && _table.CurrentCell is DataGridViewCheckBoxCell) _table.CommitEdit(DataGridViewDataErrorContexts.Commit); };
			_table.SelectionChanged += OnTableSelectionChanged;
			_table.ColumnHeaderMouseClick += OnColumnHeaderMouseClick;
			_table.CellMouseClick += OnCellMouseClick;
			_table.CellContentClick += OnCellContentClick;
			_table.CellDoubleClick += (s, e) => { if (_mainView != null && e.RowIndex >= 0) _mainView.RaiseDoubleClick(EventArgs.Empty); };
			_table.MouseDown += (s, e) => { if (_mainView != null) _mainView.RaiseMouseDown(e); };
			_table.MouseUp += (s, e) => { if (_mainView != null) _mainView.RaiseMouseUp(e); };
			_table.Click += (s, e) => { if (_mainView != null) _mainView.RaiseClick(e); };
			_table.KeyDown += (s, e) => { if (_mainView != null) _mainView.RaiseKeyDown(e); };
			_table.DataError += (s, e) => e.ThrowException = false;
			_filterPanel.Dock = DockStyle.Bottom;
			_filterPanel.Visible = false;
			_filterPanel.AutoEllipsis = true;
			Controls.Add(_table);
			Controls.Add(_filterPanel);
			MainView = new GridView();
		}

		#region Properties

		/// <summary>The data shown: an IList, DataTable, DataView, DataSet (with DataMember) or IListSource.</summary>
		public object DataSource
		{
			get { return _dataSource; }
			set
			{
				_dataSource = value;
				foreach (BaseView view in AllViews())
					view.OnDataSourceChanged();
			}
		}

		/// <summary>The table of a DataSet shown.</summary>
		public string DataMember { get; set; }

		/// <summary>The view shown.</summary>
		public BaseView MainView
		{
			get { return _mainView; }
			set
			{
				if (_mainView == value || value == null)
					return;
				if (_mainView != null && _mainView.GridControl == this && !_viewCollection.Contains(_mainView))
					_mainView.GridControl = null;
				_mainView = value;
				if (!_viewCollection.Contains(value))
					_viewCollection.Add(value);
				if (value.GridControl == this)
					value.RefreshData();
				else
					value.GridControl = this;
				RebuildColumns();
			}
		}

		/// <summary>The view that has focus: the main view.</summary>
		public BaseView FocusedView { get { return _mainView; } set { MainView = value; } }

		/// <summary>The main view.</summary>
		public BaseView DefaultView { get { return _mainView; } }

		/// <summary>The views of the grid.</summary>
		public List<BaseView> ViewCollection { get { return _viewCollection; } }

		/// <summary>Editors the columns share.</summary>
		public List<RepositoryItem> RepositoryItems { get { return _repositoryItems; } }

		/// <summary>Paint style settings.</summary>
		public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

		/// <summary>The record navigator (never shown).</summary>
		public ControlNavigator EmbeddedNavigator { get; } = new ControlNavigator();

		/// <summary>Whether the navigator shows (it never does).</summary>
		public bool UseEmbeddedNavigator { get; set; }

		/// <summary>The WinForms table the rows are drawn in.</summary>
		protected DataGridView Table { get { return _table; } }

		#endregion

		#region Called by the views

		/// <summary>Builds the table's columns from the main view's visible columns.</summary>
		internal void RebuildColumns()
		{
			ColumnView view = _mainView as ColumnView;
			_shownColumns.Clear();
			_table.Columns.Clear();
			if (view == null)
				return;
			ApplyOptions(view);
			foreach (GridColumn column in view.VisibleColumns)
			{
				DataGridViewColumn tableColumn = column.RealColumnEdit is RepositoryItemCheckEdit ? new DataGridViewCheckBoxColumn()
					: column.RealColumnEdit is RepositoryItemHyperLinkEdit ? new DataGridViewLinkColumn() : (DataGridViewColumn)new DataGridViewTextBoxColumn();
				tableColumn.HeaderText = column.OptionsColumn.ShowCaption ? column.Caption : string.Empty;
				tableColumn.Width = Math.Max(column.Width, 5);
				tableColumn.FillWeight = Math.Max(column.Width, 1);
				tableColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
				tableColumn.ReadOnly = !view.IsEditable || !column.OptionsColumn.AllowEdit || column.OptionsColumn.ReadOnly;
				tableColumn.Resizable = column.OptionsColumn.AllowSize ? DataGridViewTriState.True : DataGridViewTriState.False;
				tableColumn.ToolTipText = column.ToolTip;
				tableColumn.HeaderCell.SortGlyphDirection = column.SortOrder == DevExpress.Data.ColumnSortOrder.Ascending ? SortOrder.Ascending : column.SortOrder == DevExpress.Data.ColumnSortOrder.Descending ? SortOrder.Descending : SortOrder.None;
				_shownColumns.Add(column);
				_table.Columns.Add(tableColumn);
			}
			RebuildRows();
		}

		/// <summary>Applies the view's display options to the table.</summary>
		private void ApplyOptions(ColumnView view)
		{
			GridView gridView = view as GridView;
			if (gridView != null)
			{
				_table.RowHeadersVisible = gridView.OptionsView.ShowIndicator;
				_table.ColumnHeadersVisible = gridView.OptionsView.ShowColumnHeaders;
				_table.MultiSelect = gridView.OptionsSelection.MultiSelect;
				_table.CellBorderStyle = gridView.OptionsView.ShowHorzLines && gridView.OptionsView.ShowVertLines ? DataGridViewCellBorderStyle.Single : gridView.OptionsView.ShowHorzLines ? DataGridViewCellBorderStyle.SingleHorizontal : gridView.OptionsView.ShowVertLines ? DataGridViewCellBorderStyle.SingleVertical : DataGridViewCellBorderStyle.None;
				_table.AutoSizeColumnsMode = gridView.OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
				if (!gridView.Appearance.Empty.BackColor.IsEmpty)
					_table.BackgroundColor = gridView.Appearance.Empty.BackColor;
				if (!gridView.Appearance.Row.BackColor.IsEmpty)
					_table.DefaultCellStyle.BackColor = gridView.Appearance.Row.BackColor;
			}
		}

		/// <summary>Sets the table's row count from the main view.</summary>
		internal void RebuildRows()
		{
			ColumnView view = _mainView as ColumnView;
			if (view == null)
				return;
			_syncing = true;
			try
			{
				ApplyOptions(view);
				if (_table.Columns.Count == 0)
					_table.RowCount = 0;
				else
				{
					_table.RowCount = 0;
					_table.RowCount = view.RowCount;
				}
				GridView gridView = view as GridView;
				bool showFilter = gridView != null && gridView.OptionsView.ShowFilterPanelMode != ShowFilterPanelMode.Never
					&& (gridView.OptionsView.ShowFilterPanelMode == ShowFilterPanelMode.ShowAlways || !string.IsNullOrEmpty(view.ActiveFilterString));
				_filterPanel.Visible = showFilter;
				if (showFilter)
					_filterPanel.Text = gridView.GetFilterDisplayText();
				_table.Invalidate();
			}
			finally
			{
				_syncing = false;
			}
		}

		/// <summary>Shows the main view's focused and selected rows.</summary>
		internal void ShowFocus()
		{
			ColumnView view = _mainView as ColumnView;
			if (view == null || _syncing)
				return;
			_syncing = true;
			try
			{
				int handle = view.FocusedRowHandle;
				if (view.IsValidRowHandle(handle) && handle < _table.RowCount && _table.Columns.Count > 0)
				{
					int column = _table.CurrentCell != null ? _table.CurrentCell.ColumnIndex : 0;
					_table.CurrentCell = _table.Rows[handle].Cells[Math.Max(0, column)];
				}
				else
					_table.CurrentCell = null;
				_table.ClearSelection();
				foreach (int selected in view.GetSelectedRows())
					if (selected < _table.RowCount)
						_table.Rows[selected].Selected = true;
			}
			catch (InvalidOperationException)
			{
			}
			finally
			{
				_syncing = false;
			}
		}

		/// <summary>Fills <paramref name="info"/> from the table.</summary>
		internal void FillHitInfo(GridHitInfo info)
		{
			DataGridView.HitTestInfo hit = _table.HitTest(info.HitPoint.X, info.HitPoint.Y);
			if (hit.ColumnIndex >= 0 && hit.ColumnIndex < _shownColumns.Count)
				info.Column = _shownColumns[hit.ColumnIndex];
			if (hit.Type == DataGridViewHitTestType.Cell)
			{
				info.HitTest = GridHitTest.RowCell;
				info.RowHandle = hit.RowIndex;
			}
			else if (hit.Type == DataGridViewHitTestType.ColumnHeader)
				info.HitTest = GridHitTest.Column;
			else if (hit.Type == DataGridViewHitTestType.RowHeader)
			{
				info.HitTest = GridHitTest.RowIndicator;
				info.RowHandle = hit.RowIndex;
			}
			else if (hit.Type == DataGridViewHitTestType.None)
				info.HitTest = GridHitTest.EmptyRow;
		}

		#endregion

		#region Table handlers

		private void OnCellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
		{
			ColumnView view = _mainView as ColumnView;
			if (view == null || e.ColumnIndex >= _shownColumns.Count)
				return;
			GridColumn column = _shownColumns[e.ColumnIndex];
			if (_table.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn)
			{
				object value = view.GetRowCellValue(e.RowIndex, column);
				e.Value = value is bool ? value : false;
			}
			else
				e.Value = view.GetRowCellDisplayText(e.RowIndex, column);
		}

		private void OnCellValuePushed(object sender, DataGridViewCellValueEventArgs e)
		{
			ColumnView view = _mainView as ColumnView;
			if (view != null && e.ColumnIndex < _shownColumns.Count)
				view.SetRowCellValue(e.RowIndex, _shownColumns[e.ColumnIndex], e.Value);
		}

		private void OnCellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			ColumnView view = _mainView as ColumnView;
			if (view == null || e.RowIndex < 0 || e.ColumnIndex < 0 || e.ColumnIndex >= _shownColumns.Count)
				return;
			RepositoryItemHyperLinkEdit link = _shownColumns[e.ColumnIndex].RealColumnEdit as RepositoryItemHyperLinkEdit;
			if (link == null)
				return;
			view.FocusedRowHandle = e.RowIndex;
			link.RaiseOpenLink(view.GetRowCellValue(e.RowIndex, _shownColumns[e.ColumnIndex]));
		}

		private void OnCellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
		{
			ColumnView view = _mainView as ColumnView;
			if (view != null && e.ColumnIndex < _shownColumns.Count)
				e.Cancel = !view.CanEditCell(e.RowIndex, _shownColumns[e.ColumnIndex]);
		}

		private void OnCellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			ColumnView view = _mainView as ColumnView;
			if (view == null || e.RowIndex < 0 || e.ColumnIndex < 0 || e.ColumnIndex >= _shownColumns.Count)
				return;
			GridColumn column = _shownColumns[e.ColumnIndex];
			AppearanceObject appearance = new AppearanceObject();
			bool selected = (e.State & DataGridViewElementStates.Selected) != 0;
			appearance.BackColor = selected ? e.CellStyle.SelectionBackColor : e.CellStyle.BackColor;
			appearance.ForeColor = selected ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor;
			appearance.Font = e.CellStyle.Font;
			appearance.TextOptions.HAlignment = column.AppearanceCell.TextOptions.HAlignment;
			if (!column.AppearanceCell.ForeColor.IsEmpty)
				appearance.ForeColor = column.AppearanceCell.ForeColor;
			if (!column.AppearanceCell.BackColor.IsEmpty && !selected)
				appearance.BackColor = column.AppearanceCell.BackColor;
			string text = Convert.ToString(e.FormattedValue);
			using (GraphicsCache cache = new GraphicsCache(e.Graphics))
			{
				object value = view.GetRowCellValue(e.RowIndex, column);
				bool check = _table.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn;
				CheckEditViewInfo checkInfo = check ? new CheckEditViewInfo(column.RealColumnEdit) : null;
				RowCellCustomDrawEventArgs args = new RowCellCustomDrawEventArgs(cache, e.CellBounds, appearance, e.RowIndex, column, value, text);
				args.Cell = new GridCellInfo(column, e.RowIndex, e.CellBounds, checkInfo ?? new BaseEditViewInfo(column.RealColumnEdit));
				if (view.DrawCell(args))
				{
					e.Handled = true;
					return;
				}
				if (checkInfo != null && checkInfo.CheckInfo.State == ObjectState.Disabled)
				{
					e.PaintBackground(e.CellBounds, selected);
					Rectangle box = new Rectangle(e.CellBounds.X + (e.CellBounds.Width - 13) / 2, e.CellBounds.Y + (e.CellBounds.Height - 13) / 2, 13, 13);
					ControlPaint.DrawCheckBox(e.Graphics, box, ButtonState.Inactive | (value is bool && (bool)value ? ButtonState.Checked : ButtonState.Normal));
					e.Handled = true;
					return;
				}
				if (args.DisplayText == text && args.Appearance.BackColor == (selected ? e.CellStyle.SelectionBackColor : e.CellStyle.BackColor) && args.Appearance.ForeColor == (selected ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor) && args.Appearance.Font == e.CellStyle.Font)
					return;
				e.PaintBackground(e.CellBounds, selected);
				args.Appearance.FillRectangle(cache, e.CellBounds);
				if (_table.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn)
					e.Paint(e.CellBounds, DataGridViewPaintParts.ContentForeground);
				else
					args.Appearance.DrawString(cache, args.DisplayText, Rectangle.Inflate(e.CellBounds, -2, 0));
				e.Handled = true;
			}
		}

		private void OnTableSelectionChanged(object sender, EventArgs e)
		{
			ColumnView view = _mainView as ColumnView;
			if (view == null || _syncing)
				return;
			_syncing = true;
			try
			{
				List<int> handles = new List<int>();
				foreach (DataGridViewRow row in _table.SelectedRows)
					handles.Add(row.Index);
				if (_table.CurrentCell != null)
				{
					view.FocusedRowHandle = _table.CurrentCell.RowIndex;
					if (_table.CurrentCell.ColumnIndex < _shownColumns.Count)
						view.FocusedColumn = _shownColumns[_table.CurrentCell.ColumnIndex];
				}
				view.SetSelection(handles);
			}
			finally
			{
				_syncing = false;
			}
		}

		private void OnColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			GridView view = _mainView as GridView;
			if (view == null || e.ColumnIndex < 0 || e.ColumnIndex >= _shownColumns.Count)
				return;
			GridColumn column = _shownColumns[e.ColumnIndex];
			if (e.Button == MouseButtons.Right)
			{
				Point point = _table.PointToClient(Cursor.Position);
				DXPopupMenu menu = view.CreateColumnMenu(column, point);
				if (menu != null)
					menu.ShowPopup(_table, point);
			}
			else if (e.Button == MouseButtons.Left && view.OptionsCustomization.AllowSort && column.OptionsColumn.AllowSort != DefaultBoolean.False)
				view.SortBy(column, column.SortOrder == DevExpress.Data.ColumnSortOrder.Ascending ? DevExpress.Data.ColumnSortOrder.Descending : DevExpress.Data.ColumnSortOrder.Ascending);
		}

		private void OnCellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			GridView view = _mainView as GridView;
			if (view == null || e.Button != MouseButtons.Right || e.RowIndex < 0)
				return;
			view.FocusedRowHandle = e.RowIndex;
			Point point = _table.PointToClient(Cursor.Position);
			DXPopupMenu menu = view.CreateRowMenu(e.RowIndex, point);
			if (menu != null)
				menu.ShowPopup(_table, point);
		}

		#endregion

		private IEnumerable<BaseView> AllViews()
		{
			List<BaseView> views = new List<BaseView>(_viewCollection);
			if (_mainView != null && !views.Contains(_mainView))
				views.Add(_mainView);
			foreach (BaseView view in views)
				if (view.GridControl == this)
					yield return view;
		}

		/// <summary>Begins initialisation: holds back updates.</summary>
		public void BeginInit()
		{
			BeginUpdate();
		}

		/// <summary>Ends initialisation.</summary>
		public void EndInit()
		{
			EndUpdate();
		}

		/// <summary>Refreshes the main view's data.</summary>
		public void RefreshDataSource()
		{
			if (_mainView != null)
				_mainView.RefreshData();
		}

		/// <summary>Holds back repainting.</summary>
		public void BeginUpdate()
		{
			if (_mainView != null)
				_mainView.BeginUpdate();
		}

		/// <summary>Ends <see cref="BeginUpdate"/>.</summary>
		public void EndUpdate()
		{
			if (_mainView != null)
				_mainView.EndUpdate();
		}
	}
}
