// Stands in for DevExpress Data.Helpers (FilterHelper).
namespace DevExpress.Data.Helpers
{
	using System;
	using System.Globalization;

	/// <summary>Helpers for values taken from filter criteria.</summary>
	public static class FilterHelper
	{
		/// <summary>The date written in a filter value: plain text or criteria form <c>#2024-03-05#</c>, read with <paramref name="culture"/>.</summary>
		public static DateTime ConvertToDate(string value, CultureInfo culture)
		{
			string text = (value ?? string.Empty).Trim().Trim('#', '\'');
			return DateTime.Parse(text, culture, DateTimeStyles.AllowWhiteSpaces);
		}
	}
}
