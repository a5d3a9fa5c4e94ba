namespace BrariVan.Core.DirectoryImporter
{
	using System;

	/// <summary>
	/// Data of a page or the end of a directory search.
	/// </summary>
	public class DirectoryAsyncEventArgs : EventArgs
	{
		/// <summary>Creates the event data.</summary>
		public DirectoryAsyncEventArgs(DirectoryAsyncSearchInfo searchInfo, DirectoryAsyncSearchResultCollection searchResults, Exception error)
		{
			SearchInfo = searchInfo;
			SearchResults = searchResults ?? new DirectoryAsyncSearchResultCollection();
			Error = error;
		}

		/// <summary>What the search was started with.</summary>
		public DirectoryAsyncSearchInfo SearchInfo { get; private set; }

		/// <summary>The entries of the page (empty at the end of the search).</summary>
		public DirectoryAsyncSearchResultCollection SearchResults { get; private set; }

		/// <summary>Why the search failed; null when it did not.</summary>
		public Exception Error { get; private set; }
	}
}
