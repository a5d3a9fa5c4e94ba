namespace BrariVan.Core.DirectoryImporter
{
	/// <summary>
	/// Receives the results of the directory searches a <see cref="DirectorySearchHelper"/> runs.
	/// </summary>
	public interface IAsyncSearchConsumer
	{
		/// <summary>The directory searched.</summary>
		DirectoryLocation DirectoryLocation { get; }

		/// <summary>Called with each page of results.</summary>
		void OnPageCompleted(object sender, DirectoryAsyncEventArgs e);

		/// <summary>Called once when the search ended (also after a failure).</summary>
		void OnSearchCompleted(object sender, DirectoryAsyncEventArgs e);

		/// <summary>An extra filter for the members of <paramref name="item"/>.</summary>
		string CalculateItemFilter(ImportItem item);

		/// <summary>Whether <paramref name="result"/> belongs to the results; may name further items to search.</summary>
		bool IncludeSearchResult(ImportItem currentImportItem, DirectoryAsyncSearchResult result, out ImportItemCollection recursiveItems);

		/// <summary>The base distinguished name to search the members of <paramref name="item"/> under.</summary>
		string GetSearchBase(ImportItem item);
	}
}
