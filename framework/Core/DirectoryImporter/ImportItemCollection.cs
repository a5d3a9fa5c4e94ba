namespace BrariVan.Core.DirectoryImporter
{
	using System.Collections.Generic;

	/// <summary>
	/// Entries chosen for import.
	/// </summary>
	public class ImportItemCollection : List<ImportItem>
	{
	}
}
