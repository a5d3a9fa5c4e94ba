namespace BrariVan.Application.Framework.AOM
{
	using System;

	using BrariVan.Application.Framework.Validation;

	/// <summary>
	/// Watches a <see cref="SearchHandler"/> for a wait dialog: whether the search completed, and
	/// an event raised when it ends.
	/// </summary>
	public class SearchEventHandler
	{
		private readonly SearchHandler _searchHandler;

		/// <summary>Watches <paramref name="searchHandler"/>.</summary>
		public SearchEventHandler(SearchHandler searchHandler)
		{
			Guard.NotNull(searchHandler, "searchHandler");
			_searchHandler = searchHandler;
			_searchHandler.SearchFinished += SearchHandler_SearchFinished;
		}

		/// <summary>Raised (on the search thread) when the search ends.</summary>
		public event EventHandler SearchEnded;

		/// <summary>Gets the watched search.</summary>
		public SearchHandler SearchHandler
		{
			get { return _searchHandler; }
		}

		/// <summary>Gets whether the search ran to its end.</summary>
		public bool IsCompleted
		{
			get { return _searchHandler.IsCompleted; }
		}

		/// <summary>Gets whether the search ended (completed or aborted).</summary>
		public bool IsEnded
		{
			get { return _searchHandler.IsCompleted || _searchHandler.IsAborted; }
		}

		/// <summary>Waits up to <paramref name="milliseconds"/> (-1: forever) for the search to end.</summary>
		public bool WaitForEnd(int milliseconds)
		{
			return _searchHandler.Wait(milliseconds);
		}

		private void SearchHandler_SearchFinished(object sender, EventArgs e)
		{
			EventHandler handler = SearchEnded;
			if (handler != null)
			{
				handler(this, EventArgs.Empty);
			}
		}
	}
}
