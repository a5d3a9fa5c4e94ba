namespace BrariVan.Core.DataAccess.QueryBuilder
{
	using System;
	using System.Globalization;

	/// <summary>Builds row filter expressions (DataView syntax) for grid views, with the values quoted safely.</summary>
	public static class FilterBuilder
	{
		/// <summary>"[<paramref name="column"/>] = value"; strings are quoted, dates written invariantly, null gives "IS NULL".</summary>
		public static string Equal(string column, object value)
		{
			string name = "[" + column.Replace("]", "\\]") + "]";
			if (value == null || value == DBNull.Value)
				return name + " IS NULL";
			if (value is string || value is Guid)
				return name + " = '" + value.ToString().Replace("'", "''") + "'";
			if (value is DateTime)
				return name + " = #" + ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "#";
			if (value is bool)
				return name + " = " + ((bool)value ? "true" : "false");
			return name + " = " + Convert.ToString(value is Enum ? Convert.ToInt32(value, CultureInfo.InvariantCulture) : value, CultureInfo.InvariantCulture);
		}

		/// <summary>The expressions joined with AND (empty ones left out).</summary>
		public static string And(params string[] expressions)
		{
			return string.Join(" AND ", Array.FindAll(expressions, e => !string.IsNullOrEmpty(e)));
		}
	}
}
