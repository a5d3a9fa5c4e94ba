namespace BrariVan.Core.ServiceManagement
{
	using BrariVan.Core.BOM.SystemLog;

	/// <summary>
	/// The names of the product's monitor services.
	/// </summary>
	public static class ServicesNames
	{
		/// <summary>The monitor that imports users and technicians from the directory.</summary>
		public const string DirectoryImporterMonitor = "DirectoryImporterMonitor";

		/// <summary>The monitor that checks the health of the system.</summary>
		public const string SystemHealthMonitor = "SystemHealthMonitor";

		/// <summary>The monitor that runs the report schedules and sends the reports.</summary>
		public const string ReportScheduleMonitor = "ReportScheduleMonitor";

		/// <summary>The system log context the monitor <paramref name="monitorName"/> logs to, or null for an unknown monitor.</summary>
		public static Context? GetSystemLogContext(string monitorName)
		{
			switch (monitorName)
			{
				case DirectoryImporterMonitor:
					return Context.DirectoryImporter;
				case SystemHealthMonitor:
					return Context.SystemHealth;
				case ReportScheduleMonitor:
					return Context.ReportScheduler;
				default:
					return null;
			}
		}
	}
}
