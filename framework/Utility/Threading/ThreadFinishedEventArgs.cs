namespace BrariVan.Utility.Threading
{
	using System;

	/// <summary>Reports the end of a <see cref="ThreadWorker"/>'s work.</summary>
	public class ThreadFinishedEventArgs : EventArgs
	{
		/// <summary>Creates the report.</summary>
		public ThreadFinishedEventArgs(Exception error)
		{
			Error = error;
		}

		/// <summary>The exception that ended the work, or null when it completed.</summary>
		public Exception Error { get; private set; }
	}
}
