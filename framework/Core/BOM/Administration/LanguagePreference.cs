namespace BrariVan.Core.BOM.Administration
{
	/// <summary>The language a user prefers for the messages he gets.</summary>
	public enum LanguagePreference
	{
		/// <summary>No language chosen.</summary>
		None = 0,

		/// <summary>English.</summary>
		English = 1
	}
}
