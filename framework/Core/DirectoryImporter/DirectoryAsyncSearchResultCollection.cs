namespace BrariVan.Core.DirectoryImporter
{
	using System.Collections.Generic;

	/// <summary>
	/// One page of the entries found by a directory search.
	/// </summary>
	public class DirectoryAsyncSearchResultCollection : List<DirectoryAsyncSearchResult>
	{
	}
}
