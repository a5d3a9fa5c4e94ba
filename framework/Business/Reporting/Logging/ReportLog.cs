namespace BrariVan.Business.Reporting.Logging
{
	using BrariVan.Utility.Common.Logging;

	/// <summary>
	/// The reporting service's log entries.
	/// </summary>
	public static class ReportLog
	{
		/// <summary>Logs how long loading the report <paramref name="reportKey"/> took.</summary>
		public static void Initialized(string reportKey, Stopwatch stopwatch)
		{
			Log.Timing(string.Format("Initialized report {0} in {1} secs.", reportKey, stopwatch.Stop().ElapsedSeconds()));
		}
	}
}
