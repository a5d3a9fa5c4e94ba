namespace BrariVan.Application.Framework.AOM
{
	using System;
	using System.Threading;

	using BrariVan.Application.Framework.Validation;

	/// <summary>
	/// Runs one search in the background: <see cref="Search"/> starts the search function given at
	/// construction, <see cref="AbortSearch"/> abandons it; the function's value ends in <see cref="Result"/>.
	/// </summary>
	public class SearchHandler
	{
		#region Fields

		private readonly Func<object> _search;
		private readonly ManualResetEvent _done = new ManualResetEvent(false);
		private volatile bool _isCompleted;
		private volatile bool _isAborted;
		private object _result;
		private Exception _error;

		#endregion

		/// <summary>Creates a handler that runs <paramref name="search"/>.</summary>
		public SearchHandler(Func<object> search)
		{
			Guard.NotNull(search, "search");
			_search = search;
		}

		/// <summary>Raised (on the search thread) when the search finished, failed or was aborted.</summary>
		public event EventHandler SearchFinished;

		#region Properties

		/// <summary>Gets whether the search ran to its end (successfully or not).</summary>
		public bool IsCompleted
		{
			get { return _isCompleted; }
		}

		/// <summary>Gets whether the search was abandoned.</summary>
		public bool IsAborted
		{
			get { return _isAborted; }
		}

		/// <summary>Gets what the search found; null before it completed.</summary>
		public object Result
		{
			get { return _result; }
		}

		/// <summary>Gets the error the search failed with, or null.</summary>
		public Exception Error
		{
			get { return _error; }
		}

		#endregion

		#region Methods

		/// <summary>Starts the search on a background thread.</summary>
		public void Search()
		{
			Thread thread = new Thread(Run);
			thread.IsBackground = true;
			thread.Name = "Search";
			thread.Start();
		}

		/// <summary>Abandons a running search; its result is dropped.</summary>
		public void AbortSearch()
		{
			if (_isCompleted)
			{
				return;
			}
			_isAborted = true;
			Finish();
		}

		/// <summary>Waits up to <paramref name="milliseconds"/> (-1: forever) for the search to end.</summary>
		public bool Wait(int milliseconds)
		{
			return _done.WaitOne(milliseconds);
		}

		private void Run()
		{
			object result = null;
			Exception error = null;
			try
			{
				result = _search();
			}
			catch (Exception exception)
			{
				error = exception;
			}

			if (_isAborted)
			{
				return;
			}

			_result = result;
			_error = error;
			_isCompleted = true;
			Finish();
		}

		private void Finish()
		{
			_done.Set();
			EventHandler handler = SearchFinished;
			if (handler != null)
			{
				handler(this, EventArgs.Empty);
			}
		}

		#endregion
	}
}
