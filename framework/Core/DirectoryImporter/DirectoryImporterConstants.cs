namespace BrariVan.Core.DirectoryImporter
{
	/// <summary>
	/// Names used by the directory importer.
	/// </summary>
	public static class DirectoryImporterConstants
	{
		/// <summary>The status value of the directory importer monitor that holds the server's domain name.</summary>
		public const string DomainNameValue = "Domain name";
	}
}
