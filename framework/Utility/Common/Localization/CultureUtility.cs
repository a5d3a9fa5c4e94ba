namespace BrariVan.Utility.Common.Localization
{
	/// <summary>Culture name helpers.</summary>
	public static class CultureUtility
	{
		/// <summary>The language part of a culture name: "en" for "en-US"; the name itself when it has no region.</summary>
		public static string GetLanguageCode(string cultureName)
		{
			if (string.IsNullOrEmpty(cultureName))
				return string.Empty;
			int dash = cultureName.IndexOf('-');
			return dash < 0 ? cultureName : cultureName.Substring(0, dash);
		}
	}
}
