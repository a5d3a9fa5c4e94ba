namespace BrariVan.Core.Localization
{
	/// <summary>A language the product supports.</summary>
	public class LanguageDetail
	{
		/// <summary>Creates the language.</summary>
		public LanguageDetail(int translatId, string cultureName, string localizedName)
		{
			TranslatId = translatId;
			CultureName = cultureName;
			LocalizedName = localizedName;
		}

		/// <summary>The language's translation id (the value of the language preference of users).</summary>
		public int TranslatId { get; private set; }

		/// <summary>The culture name, e.g. "en-US".</summary>
		public string CultureName { get; private set; }

		/// <summary>The language's name, e.g. "English".</summary>
		public string LocalizedName { get; private set; }

		/// <summary>The name, as shown in lists.</summary>
		public override string ToString()
		{
			return LocalizedName;
		}
	}
}
