// Stands in for DevExpress XtraGrid (GridStringId).
namespace DevExpress.XtraGrid.Localization
{
	/// <summary>Ids of the grid's texts (the column header menu items and the filter texts).</summary>
	public enum GridStringId
	{
		/// <summary>"(All)" filter entry.</summary>
		PopupFilterAll = 1,
		/// <summary>"(Custom)" filter entry.</summary>
		PopupFilterCustom = 2,
		/// <summary>"(Blanks)" filter entry.</summary>
		PopupFilterBlanks = 3,
		/// <summary>"(Non blanks)" filter entry.</summary>
		PopupFilterNonBlanks = 4,
		/// <summary>Text of an empty grid.</summary>
		GridNoRecords = 10,
		/// <summary>Menu: sort ascending.</summary>
		MenuColumnSortAscending = 40,
		/// <summary>Menu: sort descending.</summary>
		MenuColumnSortDescending = 41,
		/// <summary>Menu: group by this column.</summary>
		MenuColumnGroup = 42,
		/// <summary>Menu: ungroup.</summary>
		MenuColumnUnGroup = 43,
		/// <summary>Menu: column chooser.</summary>
		MenuColumnColumnCustomization = 44,
		/// <summary>Menu: best fit.</summary>
		MenuColumnBestFit = 45,
		/// <summary>Menu: filter editor.</summary>
		MenuColumnFilter = 46,
		/// <summary>Menu: clear filter.</summary>
		MenuColumnClearFilter = 47,
		/// <summary>Menu: best fit of all columns.</summary>
		MenuColumnBestFitAllColumns = 48,
		/// <summary>Menu: clear sorting.</summary>
		MenuColumnClearSorting = 49,
		/// <summary>Menu: show the group-by box.</summary>
		MenuGroupPanelShow = 56,
		/// <summary>Menu: filter editor.</summary>
		MenuColumnFilterEditor = 68
	}
}
