namespace BrariVan.Utility.Common.Logging
{
	using System;

	/// <summary>Measures the time from its creation to <see cref="Stop"/>, for timing log entries.</summary>
	public class Stopwatch
	{
		private readonly System.Diagnostics.Stopwatch _watch = System.Diagnostics.Stopwatch.StartNew();

		/// <summary>Stops the measurement; returns this stopwatch so the time can be read at once.</summary>
		public Stopwatch Stop()
		{
			_watch.Stop();
			return this;
		}

		/// <summary>The measured time in seconds.</summary>
		public double ElapsedSeconds()
		{
			return _watch.Elapsed.TotalSeconds;
		}
	}
}
