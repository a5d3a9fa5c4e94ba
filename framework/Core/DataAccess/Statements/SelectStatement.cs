namespace BrariVan.Core.DataAccess.Statements
{
	using System.Data;

	/// <summary>Reads the rows of a grid view or table, filtered and sorted (DataView syntax, see QueryBuilder.FilterBuilder).</summary>
	public class SelectStatement
	{
		/// <summary>Selects from <paramref name="viewName"/> (see Dictionary.StoreViews).</summary>
		public SelectStatement(string viewName)
		{
			ViewName = viewName;
		}

		/// <summary>The view or table.</summary>
		public string ViewName { get; private set; }

		/// <summary>The rows to keep, e.g. "ISPUBLIC = 1"; null or empty keeps all.</summary>
		public string Filter { get; set; }

		/// <summary>The order, e.g. "NAME ASC"; null or empty keeps the id order.</summary>
		public string Sort { get; set; }

		/// <summary>The selected rows.</summary>
		public DataTable Execute(DBSession session)
		{
			DataTable table = session.GetView(ViewName);
			if (string.IsNullOrEmpty(Filter) && string.IsNullOrEmpty(Sort))
				return table;
			DataTable result = new DataView(table, Filter, Sort, DataViewRowState.CurrentRows).ToTable(ViewName);
			result.PrimaryKey = new[] { result.Columns[table.PrimaryKey[0].ColumnName] };
			return result;
		}
	}
}
