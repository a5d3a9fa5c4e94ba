namespace BrariVan.Core.Localization
{
	using System.Collections.ObjectModel;

	/// <summary>A list of languages.</summary>
	public class LanguageDetailCollection : Collection<LanguageDetail>
	{
		/// <summary>The language with translation id <paramref name="translatId"/>, or null.</summary>
		public LanguageDetail Find(int translatId)
		{
			foreach (LanguageDetail language in this)
			{
				if (language.TranslatId == translatId)
					return language;
			}
			return null;
		}

		/// <summary>The language with culture name <paramref name="cultureName"/> (e.g. "en-US"), or null.</summary>
		public LanguageDetail Find(string cultureName)
		{
			foreach (LanguageDetail language in this)
			{
				if (string.Equals(language.CultureName, cultureName, System.StringComparison.OrdinalIgnoreCase))
					return language;
			}
			return null;
		}
	}
}
