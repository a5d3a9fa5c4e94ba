// Stands in for Crystal Reports' CrystalDecisions.Shared.DiskFileDestinationOptions (see ReportDocument.cs).
namespace CrystalDecisions.Shared
{
	/// <summary>
	/// Names the file a report is exported to.
	/// </summary>
	public class DiskFileDestinationOptions
	{
		/// <summary>
		/// Full path of the export file.
		/// </summary>
		public string DiskFileName { get; set; }
	}
}
