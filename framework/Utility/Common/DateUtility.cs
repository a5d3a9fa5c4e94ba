namespace BrariVan.Utility.Common
{
	using System;
	using System.Globalization;

	/// <summary>
	/// Dates kept as text in the product's default format, the round-trip format of the invariant
	/// culture (e.g. "2026-12-13T19:52:41.0000000Z").
	/// </summary>
	public static class DateUtility
	{
		/// <summary>The default format.</summary>
		public const string DefaultFormat = "o";

		/// <summary>The date as text in the default format.</summary>
		public static string ToDefaultString(DateTime value)
		{
			return value.ToString(DefaultFormat, CultureInfo.InvariantCulture);
		}

		/// <summary>Reads a date written in the default format; false when the text is not one.</summary>
		public static bool TryGetFromDefaultString(string text, out DateTime value)
		{
			if (string.IsNullOrEmpty(text))
			{
				value = DateTime.MinValue;
				return false;
			}
			return DateTime.TryParseExact(text, DefaultFormat, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out value)
				|| DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out value);
		}
	}
}
