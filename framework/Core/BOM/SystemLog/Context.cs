namespace BrariVan.Core.BOM.SystemLog
{
	/// <summary>The part of the product a system log entry comes from.</summary>
	public enum Context
	{
		/// <summary>The administration (configuration, base data).</summary>
		Administration = 1,

		/// <summary>The directory importer (user and technician synchronisation).</summary>
		DirectoryImporter = 2,

		/// <summary>The system health monitor.</summary>
		SystemHealth = 3,

		/// <summary>The report schedule monitor (sends the scheduled reports).</summary>
		ReportScheduler = 4
	}
}
