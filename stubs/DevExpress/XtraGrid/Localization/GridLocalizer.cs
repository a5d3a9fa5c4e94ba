// Stands in for DevExpress XtraGrid (GridLocalizer).
namespace DevExpress.XtraGrid.Localization
{
	using DevExpress.Utils.Localization;

	/// <summary>The grid's texts; <see cref="Active"/> is the localizer in use.</summary>
	public class GridLocalizer : XtraLocalizer<GridStringId>
	{
		private static GridLocalizer _active;

		/// <summary>The localizer in use (English by default).</summary>
		public static GridLocalizer Active
		{
			get { return _active ?? (_active = new GridLocalizer()); }
			set { _active = value; }
		}

		/// <inheritdoc/>
		protected override void PopulateStringTable()
		{
			// Only these ids get a text here; DevExpress fills in a text for every GridStringId.
			AddString(GridStringId.PopupFilterAll, "(All)");
			AddString(GridStringId.PopupFilterCustom, "(Custom)");
			AddString(GridStringId.PopupFilterBlanks, "(Blanks)");
			AddString(GridStringId.PopupFilterNonBlanks, "(Non blanks)");
			AddString(GridStringId.GridNoRecords, "No data to display");
			AddString(GridStringId.MenuColumnSortAscending, "Sort Ascending");
			AddString(GridStringId.MenuColumnSortDescending, "Sort Descending");
			AddString(GridStringId.MenuColumnClearSorting, "Clear Sorting");
			AddString(GridStringId.MenuColumnGroup, "Group By This Column");
			AddString(GridStringId.MenuColumnUnGroup, "UnGroup");
			AddString(GridStringId.MenuColumnColumnCustomization, "Column Chooser");
			AddString(GridStringId.MenuColumnBestFit, "Best Fit");
			AddString(GridStringId.MenuColumnFilter, "Filter");
			AddString(GridStringId.MenuColumnClearFilter, "Clear Filter");
			AddString(GridStringId.MenuColumnBestFitAllColumns, "Best Fit (all columns)");
			AddString(GridStringId.MenuGroupPanelShow, "Show Group By Box");
			AddString(GridStringId.MenuColumnFilterEditor, "Filter Editor...");
		}
	}
}
