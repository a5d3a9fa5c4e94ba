// Stands in for DevExpress XtraGrid (GridView).
namespace DevExpress.XtraGrid.Views.Grid
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using DevExpress.Data;
	using DevExpress.Utils;
	using DevExpress.Utils.Drawing;
	using DevExpress.Utils.Menu;
	using DevExpress.XtraEditors.Repository;
	using DevExpress.XtraGrid.Columns;
	using DevExpress.XtraGrid.Drawing;
	using DevExpress.XtraGrid.Localization;
	using DevExpress.XtraGrid.Views.Base;

	/// <summary>The table view of a grid: rows under column headers, with header menus and custom drawing.</summary>
	public class GridView : ColumnView
	{
		#region Properties

		/// <summary>What the view shows.</summary>
		public GridOptionsView OptionsView { get; } = new GridOptionsView();

		/// <summary>How the view behaves.</summary>
		public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();

		/// <summary>How rows are selected.</summary>
		public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();

		/// <summary>Which menus are offered.</summary>
		public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();

		/// <summary>How the view filters.</summary>
		public GridOptionsFilter OptionsFilter { get; } = new GridOptionsFilter();

		/// <summary>What users may change.</summary>
		public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();

		/// <summary>Master-detail options.</summary>
		public GridOptionsDetail OptionsDetail { get; } = new GridOptionsDetail();

		/// <summary>Appearances of the parts.</summary>
		public GridViewAppearances Appearance { get; } = new GridViewAppearances();

		/// <inheritdoc/>
		protected override bool OptionsSelectionMultiSelect { get { return OptionsSelection.MultiSelect; } }

		/// <inheritdoc/>
		protected internal override bool IsEditable { get { return OptionsBehavior.Editable && !OptionsBehavior.ReadOnly; } }

		#endregion

		#region Events

		/// <summary>Raised before a cell is painted.</summary>
		public event RowCellCustomDrawEventHandler CustomDrawCell;

		/// <summary>Raised before the filter panel is painted.</summary>
		public event CustomDrawObjectEventHandler CustomDrawFilterPanel;

		/// <summary>Raised to choose a cell's editor.</summary>
		public event CustomRowCellEditEventHandler CustomRowCellEdit;

		/// <summary>Raised before a cell editor opens; cancel to keep the cell read only.</summary>
		public event CancelEventHandler ShowingEditor;

		/// <summary>Raised before a grid menu shows.</summary>
		public event GridMenuEventHandler ShowGridMenu;

		/// <summary>Raised when a column's filter list is filled.</summary>
		public event FilterPopupListBoxEventHandler ShowFilterPopupListBox;

		#endregion

		#region Methods

		/// <summary>The editor of a cell: the column's, unless CustomRowCellEdit replaces it.</summary>
		internal RepositoryItem GetRowCellRepositoryItem(int rowHandle, GridColumn column)
		{
			CustomRowCellEditEventArgs e = new CustomRowCellEditEventArgs(rowHandle, column, column.RealColumnEdit);
			if (CustomRowCellEdit != null)
				CustomRowCellEdit(this, e);
			return e.RepositoryItem;
		}

		/// <summary>The filter text shown in the filter panel.</summary>
		public string GetFilterDisplayText()
		{
			GridFilterPanelInfoArgs info = new GridFilterPanelInfoArgs();
			info.DisplayText = ActiveFilterString;
			if (CustomDrawFilterPanel == null)
				return info.DisplayText;
			using (Bitmap bitmap = new Bitmap(1, 1))
			using (Graphics graphics = Graphics.FromImage(bitmap))
			using (GraphicsCache cache = new GraphicsCache(graphics))
			{
				info.Cache = cache;
				info.Bounds = GridControl == null ? Rectangle.Empty : new Rectangle(0, 0, GridControl.Width, 20);
				info.TextBounds = info.Bounds;
				CustomDrawObjectEventArgs e = new CustomDrawObjectEventArgs(cache, info);
				e.Appearance.Font = GridControl == null ? null : GridControl.Font;
				CustomDrawFilterPanel(this, e);
			}
			return info.DisplayText;
		}

		/// <summary>The filter list of <paramref name="column"/>: (All) and each distinct value, as FilterItems.</summary>
		internal IList<object> GetFilterItems(GridColumn column)
		{
			RepositoryItemComboBox combo = new RepositoryItemComboBox();
			combo.Items.Add(new FilterItem(GridLocalizer.Active.GetLocalizedString(GridStringId.PopupFilterAll), null));
			List<string> seen = new List<string>();
			if (DataList != null)
				for (int i = 0; i < DataList.Count; i++)
				{
					object value = GetFieldValue(DataList[i], column.FieldName);
					string text = column.DisplayFormat.GetDisplayText(value);
					if (value == null || value is DBNull || seen.Contains(text))
						continue;
					seen.Add(text);
					combo.Items.Add(new FilterItem(text, value));
				}
			if (ShowFilterPopupListBox != null)
				ShowFilterPopupListBox(this, new FilterPopupListBoxEventArgs(column, combo));
			return combo.Items;
		}

		/// <summary>Filters <paramref name="column"/> for <paramref name="item"/> (null value: no filter).</summary>
		internal void ApplyColumnFilter(GridColumn column, FilterItem item)
		{
			if (item == null || item.Value == null)
				ActiveFilterString = string.Empty;
			else
				ActiveFilterString = string.Format("[{0}] = '{1}'", column.FieldName, Convert.ToString(item.Value).Replace("'", "''"));
		}

		/// <summary>Builds the column header menu, lets the handlers change it, and returns it (null: not shown).</summary>
		internal DXPopupMenu CreateColumnMenu(GridColumn column, Point point)
		{
			if (!OptionsMenu.EnableColumnMenu)
				return null;
			DXPopupMenu menu = new DXPopupMenu();
			if (column != null)
			{
				GridColumn target = column;
				menu.Items.Add(new DXMenuItem(GridLocalizer.Active.GetLocalizedString(GridStringId.MenuColumnSortAscending), (s, e) => SortBy(target, ColumnSortOrder.Ascending)));
				menu.Items.Add(new DXMenuItem(GridLocalizer.Active.GetLocalizedString(GridStringId.MenuColumnSortDescending), (s, e) => SortBy(target, ColumnSortOrder.Descending)));
				menu.Items.Add(new DXMenuItem(GridLocalizer.Active.GetLocalizedString(GridStringId.MenuColumnClearSorting), (s, e) => ClearSorting()));
				menu.Items.Add(new DXMenuItem(GridLocalizer.Active.GetLocalizedString(GridStringId.MenuColumnGroup)) { BeginGroup = true, Enabled = false });
				menu.Items.Add(new DXMenuItem(GridLocalizer.Active.GetLocalizedString(GridStringId.MenuGroupPanelShow)) { Enabled = false });
				menu.Items.Add(new DXMenuItem(GridLocalizer.Active.GetLocalizedString(GridStringId.MenuColumnColumnCustomization)) { Enabled = false });
				menu.Items.Add(new DXMenuItem(GridLocalizer.Active.GetLocalizedString(GridStringId.MenuColumnBestFit), (s, e) => target.Width = 120));
				DXSubMenuItem filter = new DXSubMenuItem(GridLocalizer.Active.GetLocalizedString(GridStringId.MenuColumnFilter)) { BeginGroup = true };
				filter.Enabled = OptionsFilter.AllowFilter && OptionsCustomization.AllowFilter && column.OptionsFilter.AllowFilter;
				if (filter.Enabled)
					foreach (object entry in GetFilterItems(column))
					{
						FilterItem item = entry as FilterItem;
						if (item != null)
							filter.Items.Add(new DXMenuItem(item.Text, (s, e) => ApplyColumnFilter(target, item)));
					}
				menu.Items.Add(filter);
				menu.Items.Add(new DXMenuItem(GridLocalizer.Active.GetLocalizedString(GridStringId.MenuColumnFilterEditor)) { Enabled = false });
				menu.Items.Add(new DXMenuItem(GridLocalizer.Active.GetLocalizedString(GridStringId.MenuColumnClearFilter), (s, e) => ClearColumnsFilter()));
			}
			GridMenuEventArgs args = new GridMenuEventArgs(GridMenuType.Column, menu, point, column, GridControl.InvalidRowHandle);
			if (ShowGridMenu != null)
				ShowGridMenu(this, args);
			return args.Allow ? args.Menu : null;
		}

		/// <summary>Sorts by <paramref name="column"/> alone.</summary>
		internal void SortBy(GridColumn column, ColumnSortOrder order)
		{
			BeginUpdate();
			ClearSorting();
			column.SortIndex = 0;
			column.SortOrder = order;
			EndUpdate();
		}

		/// <inheritdoc/>
		protected internal override bool DrawCell(RowCellCustomDrawEventArgs e)
		{
			if (CustomDrawCell == null)
				return false;
			CustomDrawCell(this, e);
			return e.Handled;
		}

		/// <inheritdoc/>
		protected internal override bool CanEditCell(int rowHandle, GridColumn column)
		{
			if (!base.CanEditCell(rowHandle, column))
				return false;
			RepositoryItem item = GetRowCellRepositoryItem(rowHandle, column);
			if (item != null && item.ReadOnly)
				return false;
			CancelEventArgs e = new CancelEventArgs();
			if (ShowingEditor != null)
				ShowingEditor(this, e);
			return !e.Cancel;
		}

		#endregion
	}
}
