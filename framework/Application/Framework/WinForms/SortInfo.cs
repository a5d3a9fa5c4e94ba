namespace BrariVan.Application.Framework.WinForms
{
	using DevExpress.Data;

	/// <summary>A sort of a <see cref="BrariVanGrid"/>: the field and its order.</summary>
	public class SortInfo
	{
		/// <summary>Creates the sort of <paramref name="fieldName"/> in <paramref name="sortOrder"/>.</summary>
		public SortInfo(string fieldName, ColumnSortOrder sortOrder)
		{
			FieldName = fieldName;
			SortOrder = sortOrder;
		}

		/// <summary>The sorted field.</summary>
		public string FieldName { get; private set; }

		/// <summary>The order.</summary>
		public ColumnSortOrder SortOrder { get; private set; }
	}
}
