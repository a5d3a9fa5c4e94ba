// Stands in for DevExpress XtraGrid (GridColumnCollection).
namespace DevExpress.XtraGrid.Columns
{
	using System.Collections.ObjectModel;
	using DevExpress.XtraGrid.Views.Base;

	/// <summary>The columns of a view.</summary>
	public class GridColumnCollection : Collection<GridColumn>
	{
		private readonly ColumnView _view;

		/// <summary>Columns of <paramref name="view"/>.</summary>
		public GridColumnCollection(ColumnView view)
		{
			_view = view;
		}

		/// <summary>The column showing <paramref name="fieldName"/>, or null.</summary>
		public GridColumn this[string fieldName] { get { return ColumnByFieldName(fieldName); } }

		/// <summary>The column showing <paramref name="fieldName"/> (case-insensitive), or null.</summary>
		public GridColumn ColumnByFieldName(string fieldName)
		{
			foreach (GridColumn column in this)
				if (string.Equals(column.FieldName, fieldName, System.StringComparison.OrdinalIgnoreCase))
					return column;
			return null;
		}

		/// <summary>Adds a visible column for <paramref name="fieldName"/>.</summary>
		public GridColumn AddField(string fieldName)
		{
			GridColumn column = new GridColumn();
			column.FieldName = fieldName;
			Add(column);
			column.Visible = true;
			return column;
		}

		/// <summary>Adds columns.</summary>
		public void AddRange(GridColumn[] columns)
		{
			foreach (GridColumn column in columns)
				Add(column);
		}

		/// <summary>A visible index after the visible columns.</summary>
		internal int NextVisibleIndex()
		{
			int next = 0;
			foreach (GridColumn column in this)
				if (column.VisibleIndex >= next)
					next = column.VisibleIndex + 1;
			return next;
		}

		/// <inheritdoc/>
		protected override void InsertItem(int index, GridColumn item)
		{
			base.InsertItem(index, item);
			item.View = _view;
			if (_view != null)
				_view.OnColumnChanged(item);
		}

		/// <inheritdoc/>
		protected override void RemoveItem(int index)
		{
			GridColumn item = this[index];
			base.RemoveItem(index);
			item.View = null;
			if (_view != null)
				_view.OnColumnChanged(item);
		}

		/// <inheritdoc/>
		protected override void ClearItems()
		{
			foreach (GridColumn column in this)
				column.View = null;
			base.ClearItems();
			if (_view != null)
				_view.OnColumnChanged(null);
		}
	}
}
