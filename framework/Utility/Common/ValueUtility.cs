namespace BrariVan.Utility.Common
{
	using System;
	using System.Globalization;
	using BrariVan.Utility.Common.Properties;

	/// <summary>Checks of values.</summary>
	public static class ValueUtility
	{
		/// <summary>True when the text is null or "".</summary>
		public static bool IsEmptyOrNullString(string value)
		{
			return string.IsNullOrEmpty(value);
		}

		/// <summary>True when the text has at least one character.</summary>
		public static bool IsNotEmptyOrNullString(string value)
		{
			return !string.IsNullOrEmpty(value);
		}

		/// <summary>Throws an <see cref="ArgumentException"/> naming <paramref name="name"/> when the text is null or "".</summary>
		public static void AssertNotEmptyOrNullString(string name, string value)
		{
			if (string.IsNullOrEmpty(value))
				throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, UtilityResources.ValueIsEmptyOrNull, name), name);
		}
	}
}
