namespace BrariVan.Core.Search
{
	using System;
	using System.Data;
	using System.Linq;

	/// <summary>
	/// Finds the rows of a table that match a search string: a row matches when one of the searched
	/// columns contains every word of the string (case-insensitive; '*' stands for any text).
	/// </summary>
	public static class SearchHelper
	{
		/// <summary>A copy of the rows of <paramref name="table"/> matching <paramref name="searchString"/> in <paramref name="columns"/>.</summary>
		public static DataTable Filter(DataTable table, string searchString, params string[] columns)
		{
			string[] words = (searchString ?? string.Empty).Replace("*", " ").Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
			DataTable result = table.Clone();
			foreach (DataRow row in table.Rows)
			{
				if (words.All(word => columns.Any(column => table.Columns.Contains(column) && Convert.ToString(row[column]).IndexOf(word, StringComparison.CurrentCultureIgnoreCase) >= 0)))
					result.ImportRow(row);
			}
			return result;
		}
	}
}
