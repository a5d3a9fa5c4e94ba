// Stands in for DevExpress XtraGrid (GridColumn).
namespace DevExpress.XtraGrid.Columns
{
	using System;
	using System.ComponentModel;
	using DevExpress.Data;
	using DevExpress.Utils;
	using DevExpress.XtraEditors.Repository;
	using DevExpress.XtraGrid.Views.Base;

	/// <summary>A column of a grid view: the field it shows, its caption, visibility and editor.</summary>
	public class GridColumn : Component
	{
		#region Fields

		private string _fieldName = string.Empty;
		private string _caption;
		private bool _visible;
		private int _visibleIndex = -1;
		private int _width = 75;
		private ColumnSortOrder _sortOrder;
		private RepositoryItem _columnEdit;
		private RepositoryItem _defaultEdit;

		#endregion

		/// <summary>A column whose header shows its options as they are set.</summary>
		public GridColumn()
		{
			OptionsColumn.Changed = Changed;
		}

		#region Properties

		/// <summary>The view the column belongs to.</summary>
		public ColumnView View { get; internal set; }

		/// <summary>Name of the column.</summary>
		public string Name { get; set; }

		/// <summary>The data field shown.</summary>
		public string FieldName { get { return _fieldName; } set { _fieldName = value ?? string.Empty; Changed(); } }

		/// <summary>Header text; the field name when not set.</summary>
		public string Caption { get { return string.IsNullOrEmpty(_caption) ? _fieldName : _caption; } set { _caption = value; Changed(); } }

		/// <summary>Whether the column shows.</summary>
		public bool Visible
		{
			get { return _visible; }
			set
			{
				if (_visible == value)
					return;
				_visible = value;
				if (value && _visibleIndex < 0)
					_visibleIndex = View == null ? 0 : View.Columns.NextVisibleIndex();
				if (!value)
					_visibleIndex = -1;
				Changed();
			}
		}

		/// <summary>Position among the visible columns; -1 hides the column.</summary>
		public int VisibleIndex
		{
			get { return _visibleIndex; }
			set { _visibleIndex = value; _visible = value >= 0; Changed(); }
		}

		/// <summary>Width in pixels.</summary>
		public int Width { get { return _width; } set { _width = value; Changed(); } }

		/// <summary>Smallest width.</summary>
		public int MinWidth { get; set; }

		/// <summary>Sort order.</summary>
		public ColumnSortOrder SortOrder { get { return _sortOrder; } set { _sortOrder = value; if (View != null) View.OnSortChanged(this); } }

		/// <summary>Sort position.</summary>
		public int SortIndex { get; set; } = -1;

		/// <summary>Group position (grouping is not shown).</summary>
		public int GroupIndex { get; set; } = -1;

		/// <summary>Unbound type; Bound reads the data source.</summary>
		public UnboundColumnType UnboundType { get; set; }

		/// <summary>The editor of the cells.</summary>
		public RepositoryItem ColumnEdit { get { return _columnEdit; } set { _columnEdit = value; Changed(); } }

		/// <summary>The editor in use: ColumnEdit, or a text editor.</summary>
		public RepositoryItem RealColumnEdit
		{
			get
			{
				if (_columnEdit != null)
					return _columnEdit;
				bool check = UnboundType == UnboundColumnType.Boolean || ColumnType == typeof(bool);
				if (_defaultEdit == null || (_defaultEdit is RepositoryItemCheckEdit) != check)
					_defaultEdit = check ? (RepositoryItem)new RepositoryItemCheckEdit() : new RepositoryItemTextEdit();
				return _defaultEdit;
			}
		}

		/// <summary>The type of the column's values.</summary>
		public Type ColumnType { get { return View == null ? typeof(object) : View.GetColumnType(this); } }

		/// <summary>User options.</summary>
		public OptionsColumn OptionsColumn { get; } = new OptionsColumn();

		/// <summary>Filter options.</summary>
		public OptionsColumnFilter OptionsFilter { get; } = new OptionsColumnFilter();

		/// <summary>Cell appearance.</summary>
		public AppearanceObject AppearanceCell { get; } = new AppearanceObject();

		/// <summary>Header appearance.</summary>
		public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();

		/// <summary>Display format of the values.</summary>
		public FormatInfo DisplayFormat { get; } = new FormatInfo();

		#endregion

		/// <summary>Tells the view the column changed.</summary>
		protected void Changed()
		{
			if (View != null)
				View.OnColumnChanged(this);
		}

		/// <summary>Returns the caption.</summary>
		public override string ToString()
		{
			return Caption;
		}
	}
}
