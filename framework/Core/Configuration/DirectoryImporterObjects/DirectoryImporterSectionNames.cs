namespace BrariVan.Core.Configuration.DirectoryImporterObjects
{
	/// <summary>
	/// The names the directory importer's configuration sections are stored under.
	/// </summary>
	public static class DirectoryImporterSectionNames
	{
		/// <summary>The directory locations.</summary>
		public const string Location = "DirectoryLocation";

		/// <summary>The default field mappings.</summary>
		public const string Mapping = "DirectoryMapping";
	}
}
