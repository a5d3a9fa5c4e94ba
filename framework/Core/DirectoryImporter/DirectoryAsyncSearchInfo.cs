namespace BrariVan.Core.DirectoryImporter
{
	using System.DirectoryServices.Protocols;

	/// <summary>
	/// What a directory search was started with: the caller's state and the search request.
	/// </summary>
	public class DirectoryAsyncSearchInfo
	{
		/// <summary>Creates the information of a search started for <paramref name="searchState"/>.</summary>
		public DirectoryAsyncSearchInfo(object searchState)
		{
			SearchState = searchState;
		}

		/// <summary>The caller's state (e.g. the tree node being filled).</summary>
		public object SearchState { get; private set; }

		/// <summary>The request: base distinguished name, filter and scope.</summary>
		public SearchRequest Request { get; internal set; }
	}
}
