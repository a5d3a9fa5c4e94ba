namespace BrariVan.Core.DirectoryImporter
{
	using System.Collections.Generic;

	/// <summary>
	/// The directory locations of the importer.
	/// </summary>
	public class DirectoryLocationCollection : List<DirectoryLocation>
	{
	}
}
