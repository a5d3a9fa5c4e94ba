// Stands in for DevExpress XtraGrid (FilterPopupListBoxEventArgs).
namespace DevExpress.XtraGrid.Views.Grid
{
	using System;
	using DevExpress.XtraEditors.Repository;
	using DevExpress.XtraGrid.Columns;

	/// <summary>Handles the filling of a column's filter list.</summary>
	public delegate void FilterPopupListBoxEventHandler(object sender, FilterPopupListBoxEventArgs e);

	/// <summary>A column's filter list: ComboBox.Items holds FilterItem values the handler may change.</summary>
	public class FilterPopupListBoxEventArgs : EventArgs
	{
		/// <summary>The filter list of <paramref name="column"/>.</summary>
		public FilterPopupListBoxEventArgs(GridColumn column, RepositoryItemComboBox comboBox)
		{
			Column = column;
			ComboBox = comboBox;
		}

		/// <summary>The column.</summary>
		public GridColumn Column { get; private set; }

		/// <summary>The list's items.</summary>
		public RepositoryItemComboBox ComboBox { get; private set; }
	}
}
