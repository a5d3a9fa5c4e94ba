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
	using DevExpress.XtraGrid.Views.BandedGrid;
	using DevExpress.XtraGrid.Views.Base;
	using DevExpress.XtraGrid.Views.Grid;
	using DevExpress.XtraGrid.Views.Grid.ViewInfo;

	/// <summary>A grid that shows its DataSource through its MainView, drawn by a WinForms DataGridView.</summary>
	public class GridControl : UserControl, System.ComponentModel.ISupportInitialize
	{
		/// <summary>The handle of no row.</summary>
		public const int InvalidRowHandle = int.MinValue;

		#region Fields

		private readonly DataGridView _table = new Table();
		private readonly Label _filterPanel = new Label();
		private readonly List<GridColumn> _shownColumns = new List<GridColumn>();
		private readonly List<BaseView> _viewCollection = new List<BaseView>();
		private readonly List<RepositoryItem> _repositoryItems = new List<RepositoryItem>();
		private object _dataSource;
		private BaseView _mainView;
		private BaseView _defaultView;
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
			_table.CellContentClick += OnCellContentClick;
			// Double-clicks on column headers or on the empty area below the rows raise nothing
			// here, while the DevExpress view raises DoubleClick for any double-click and leaves
			// hit testing to the handler.
			_table.CellDoubleClick += (s, e) => { if (_mainView != null && e.RowIndex >= 0) _mainView.RaiseDoubleClick(EventArgs.Empty); };
			_table.KeyDown += (s, e) => { if (_mainView != null) _mainView.RaiseKeyDown(e); };
			_table.DataError += (s, e) => e.ThrowException = false;
			_filterPanel.Dock = DockStyle.Bottom;
			_filterPanel.Visible = false;
			_filterPanel.AutoEllipsis = true;
			Controls.Add(_table);
			Controls.Add(_filterPanel);
			_defaultView = new GridView();
			MainView = _defaultView;
		}

		#region Properties

		/// <summary>The data shown: an IList (a DataView too), a DataTable, an IListSource (server-mode sources) or an IEnumerable.</summary>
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

		/// <summary>The view shown.</summary>
		public BaseView MainView
		{
			get { return _mainView; }
			set
			{
				if (_mainView == value || value == null)
					return;
				if (_mainView != null && _mainView == _defaultView)
				{
					_viewCollection.Remove(_defaultView);
					_defaultView.GridControl = null;
					_defaultView = null;
				}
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

		/// <summary>The views of the grid.</summary>
		public List<BaseView> ViewCollection { get { return _viewCollection; } }

		/// <summary>Editors the columns share.</summary>
		public List<RepositoryItem> RepositoryItems { get { return _repositoryItems; } }

		/// <summary>Paint style settings.</summary>
		public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

		/// <summary>The record navigator (never shown).</summary>
		public ControlNavigator EmbeddedNavigator { get; } = new ControlNavigator();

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
				// Only check and hyperlink editors get a column kind of their own. Every other
				// editor, such as a look-up or spin editor, shows its cells as plain text, where
				// the DevExpress grid paints each editor in its cells.
				DataGridViewColumn tableColumn = column.RealColumnEdit is RepositoryItemCheckEdit ? new DataGridViewCheckBoxColumn()
					: column.RealColumnEdit is RepositoryItemHyperLinkEdit ? new DataGridViewLinkColumn() : (DataGridViewColumn)new DataGridViewTextBoxColumn();
				tableColumn.HeaderText = HeaderText(view, column);
				tableColumn.Width = Math.Max(column.Width, 5);
				tableColumn.FillWeight = Math.Max(column.Width, 1);
				tableColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
				tableColumn.ReadOnly = !view.IsEditable || !column.OptionsColumn.AllowEdit || column.OptionsColumn.ReadOnly;
				tableColumn.Resizable = column.OptionsColumn.AllowSize ? DataGridViewTriState.True : DataGridViewTriState.False;
				tableColumn.HeaderCell.SortGlyphDirection = column.SortOrder == DevExpress.Data.ColumnSortOrder.Ascending ? SortOrder.Ascending : column.SortOrder == DevExpress.Data.ColumnSortOrder.Descending ? SortOrder.Descending : SortOrder.None;
				_shownColumns.Add(column);
				_table.Columns.Add(tableColumn);
			}
			RebuildRows();
		}

		/// <summary>The header of a column: its caption, under its band's caption in banded views.</summary>
		private string HeaderText(ColumnView view, GridColumn column)
		{
			string caption = column.OptionsColumn.ShowCaption ? column.Caption : string.Empty;
			BandedGridView banded = view as BandedGridView;
			if (banded != null)
				foreach (GridBand band in banded.Bands)
					if (band.Columns.Contains(column as BandedGridColumn))
					{
						_table.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.True;
						_table.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
						_table.ColumnHeadersHeight = 2 * Font.Height + 10;
						// Banded views get no separate band row. The band caption goes above each
						// column's caption in a two-line header, so it repeats over every column
						// of a band.
						return band.Caption + Environment.NewLine + caption;
					}
			return caption;
		}

		/// <summary>Applies the view's display options to the table.</summary>
		private void ApplyOptions(ColumnView view)
		{
			GridView gridView = view as GridView;
			if (gridView != null)
			{
				_table.RowHeadersVisible = gridView.OptionsView.ShowIndicator;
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
				// The filter panel is a single line of text with no buttons for editing, clearing
				// or recalling recent filters, all of which the DevExpress panel offers.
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

		#endregion

		#region Table handlers

		private void OnCellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
		{
			ColumnView view = _mainView as ColumnView;
			if (view == null || e.ColumnIndex >= _shownColumns.Count)
				return;
			GridColumn column = _shownColumns[e.ColumnIndex];
			if (_table.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn)
				e.Value = CellCheckEdit(view, e.RowIndex, column).IsChecked(view.GetRowCellValue(e.RowIndex, column));
			else
				e.Value = view.GetRowCellDisplayText(e.RowIndex, column);
		}

		private void OnCellValuePushed(object sender, DataGridViewCellValueEventArgs e)
		{
			ColumnView view = _mainView as ColumnView;
			if (view == null || e.ColumnIndex >= _shownColumns.Count)
				return;
			GridColumn column = _shownColumns[e.ColumnIndex];
			object value = e.Value;
			if (_table.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn)
			{
				RepositoryItemCheckEdit edit = CellCheckEdit(view, e.RowIndex, column);
				value = true.Equals(value) ? edit.ValueChecked : edit.ValueUnchecked;
			}
			view.SetRowCellValue(e.RowIndex, column, value);
		}

		/// <summary>The check editor of a cell: the one CustomRowCellEdit chose, or the column's.</summary>
		private static RepositoryItemCheckEdit CellCheckEdit(ColumnView view, int rowHandle, GridColumn column)
		{
			GridView gridView = view as GridView;
			RepositoryItem item = gridView == null ? column.RealColumnEdit : gridView.GetRowCellRepositoryItem(rowHandle, column);
			return item as RepositoryItemCheckEdit ?? column.RealColumnEdit as RepositoryItemCheckEdit ?? new RepositoryItemCheckEdit();
		}

		private void OnCellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			ColumnView view = _mainView as ColumnView;
			if (view == null || e.RowIndex < 0 || e.ColumnIndex < 0 || e.ColumnIndex >= _shownColumns.Count)
				return;
			// Mono toggles a check cell on the click without marking it dirty: the click commits it
			if (_table.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn)
				_table.CommitEdit(DataGridViewDataErrorContexts.Commit);
			RepositoryItemHyperLinkEdit link = _shownColumns[e.ColumnIndex].RealColumnEdit as RepositoryItemHyperLinkEdit;
			if (link == null)
				return;
			view.FocusedRowHandle = e.RowIndex;
			link.RaiseOpenLink(view.GetRowCellValue(e.RowIndex, _shownColumns[e.ColumnIndex]));
		}

		private void OnCellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
		{
			ColumnView view = _mainView as ColumnView;
			if (view == null || e.ColumnIndex >= _shownColumns.Count)
				return;
			GridColumn column = _shownColumns[e.ColumnIndex];
			e.Cancel = !view.CanEditCell(e.RowIndex, column);
			GridView gridView = view as GridView;
			BaseEdit editor = e.Cancel || gridView == null ? null : gridView.GetRowCellRepositoryItem(e.RowIndex, column).CreateInPlaceEditor();
			if (editor == null)
				return;
			e.Cancel = true;
			ShowEditor(view, editor, e.RowIndex, column, _table.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false));
		}

		/// <summary>Edits a cell with <paramref name="editor"/> placed over it: the value is stored when
		/// the editor validated, dropped on Escape.</summary>
		private void ShowEditor(ColumnView view, BaseEdit editor, int rowHandle, GridColumn column, Rectangle bounds)
		{
			bool done = false;
			Action close = () =>
			{
				if (done)
					return;
				done = true;
				editor.Properties.OwnerEdit = null;
				_table.Controls.Remove(editor);
				editor.Dispose();
				_table.Focus();
			};
			object original = view.GetRowCellValue(rowHandle, column);
			editor.InitEditValue(original);
			editor.Bounds = bounds;
			editor.Validated += (s, e) =>
			{
				if (done)
					return;
				object value = editor.EditValue;
				close();
				if (!object.Equals(value, original))
					view.SetRowCellValue(rowHandle, column, value);
			};
			editor.KeyDown += (s, e) =>
			{
				if (e.KeyCode == Keys.Escape)
					close();
				else if (e.KeyCode == Keys.Enter)
					_table.Focus();
			};
			_table.Controls.Add(editor);
			editor.Focus();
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
					// A disabled check cell draws a plain 13-pixel system check box instead of the
					// editor's own check style.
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
					// The table's row index serves as the row handle as it is, so the negative
					// handles that DevExpress gives group rows never come from here.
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
			// A left click only flips the order between ascending and descending. The DevExpress
			// grid reads Shift to add a sort column and Ctrl to clear one, but both are ignored
			// here.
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

		#endregion

		/// <inheritdoc/>
		protected override void OnContextMenuStripChanged(EventArgs e)
		{
			base.OnContextMenuStripChanged(e);
			_table.ContextMenuStrip = ContextMenuStrip;
		}

		private IEnumerable<BaseView> AllViews()
		{
			List<BaseView> views = new List<BaseView>();
			foreach (BaseView view in _viewCollection)
				if (view.GridControl == this && !views.Contains(view))
					views.Add(view);
			if (_mainView != null && _mainView.GridControl == this && !views.Contains(_mainView))
				views.Add(_mainView);
			return views;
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

		/// <summary>The table: its KeyDown (the view's) sees a key first, and a key handled there moves nothing.</summary>
		private class Table : DataGridView
		{
			protected override bool ProcessDataGridViewKey(KeyEventArgs e)
			{
				return e.Handled || base.ProcessDataGridViewKey(e);
			}
		}
	}
}
