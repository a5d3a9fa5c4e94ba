// Stands in for DevExpress XtraEditors (RepositoryItemLookUpEditBase).
namespace DevExpress.XtraEditors.Repository
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Data;
	using System.Windows.Forms;

	/// <summary>Settings of a look-up editor: the list it offers, the field shown and the field kept as value.</summary>
	public class RepositoryItemLookUpEditBase : RepositoryItemPopupBase
	{
		private object _dataSource;
		private string _displayMember = string.Empty;
		private string _valueMember = string.Empty;

		/// <summary>The list offered: IList, DataTable, DataView or IListSource.</summary>
		public object DataSource { get { return _dataSource; } set { _dataSource = value; OnPropertiesChanged(); } }

		/// <summary>The field shown.</summary>
		public string DisplayMember { get { return _displayMember; } set { _displayMember = value ?? string.Empty; OnPropertiesChanged(); } }

		/// <summary>The field kept as the edit value; empty keeps the row itself.</summary>
		public string ValueMember { get { return _valueMember; } set { _valueMember = value ?? string.Empty; OnPropertiesChanged(); } }

		/// <summary>Smallest width of the drop-down.</summary>
		public int MinimumPopupWidth { get; set; }

		/// <summary>The rows of the list.</summary>
		public IList GetRows()
		{
			if (_dataSource == null)
				return new object[0];
			DataTable table = _dataSource as DataTable;
			if (table != null)
				return table.DefaultView;
			return ListBindingHelper.GetList(_dataSource) as IList ?? new object[0];
		}

		/// <summary>A field of a row.</summary>
		public object GetFieldValue(object row, string field)
		{
			if (row == null || string.IsNullOrEmpty(field))
				return row;
			DataRowView rowView = row as DataRowView;
			if (rowView != null)
				return rowView.Row.Table.Columns.Contains(field) ? rowView[field] : null;
			PropertyDescriptor property = TypeDescriptor.GetProperties(row).Find(field, true);
			return property == null ? null : property.GetValue(row);
		}

		/// <summary>The value kept for a row.</summary>
		public object GetKeyValue(object row)
		{
			return GetFieldValue(row, _valueMember);
		}

		/// <summary>The row whose value is <paramref name="keyValue"/>, or null.</summary>
		public object GetDataSourceRowByKeyValue(object keyValue)
		{
			return GetDataSourceRowByKeyValue(keyValue, GetRows());
		}

		/// <summary>The row among <paramref name="rows"/> whose value is <paramref name="keyValue"/>, or null.</summary>
		internal object GetDataSourceRowByKeyValue(object keyValue, IList rows)
		{
			if (keyValue == null || keyValue is DBNull)
				return null;
			foreach (object row in rows)
			{
				object key = GetKeyValue(row);
				if (object.Equals(key, keyValue) || (key != null && key.GetType() != keyValue.GetType() && string.Equals(Convert.ToString(key), Convert.ToString(keyValue))))
					return row;
			}
			return null;
		}

		/// <summary>The text shown for the row whose value is <paramref name="keyValue"/>.</summary>
		public object GetDisplayValueByKeyValue(object keyValue)
		{
			object row = GetDataSourceRowByKeyValue(keyValue);
			return row == null ? null : GetFieldValue(row, _displayMember);
		}

		/// <inheritdoc/>
		protected override object ConvertToDisplay(object editValue)
		{
			return GetDisplayValueByKeyValue(editValue);
		}
	}
}
