namespace BrariVan.Application.Framework.ExceptionReporting
{
	using System;

	using BrariVan.Utility.Common.Logging;

	/// <summary>
	/// Records the errors shown to the user in the client log.
	/// </summary>
	public static class ExceptionReporter
	{
		/// <summary>Logs <paramref name="message"/> with <paramref name="error"/> (which may be null).</summary>
		public static void Report(Exception error, string message)
		{
			if (error == null)
			{
				Log.Error("{0}", message);
			}
			else
			{
				Log.Error(error, "{0}", message);
			}
		}
	}
}
