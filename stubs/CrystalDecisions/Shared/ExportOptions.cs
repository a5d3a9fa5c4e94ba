// Stands in for Crystal Reports' CrystalDecisions.Shared.ExportOptions (see ReportDocument.cs).
namespace CrystalDecisions.Shared
{
	/// <summary>
	/// Format and destination of a report export.
	/// </summary>
	public class ExportOptions
	{
		/// <summary>
		/// The format written.
		/// </summary>
		public ExportFormatType ExportFormatType { get; set; }

		/// <summary>
		/// Where the export goes.
		/// </summary>
		public ExportDestinationType ExportDestinationType { get; set; }

		/// <summary>
		/// For DiskFile, a <see cref="DiskFileDestinationOptions"/>.
		/// </summary>
		public object ExportDestinationOptions { get; set; }

		/// <summary>
		/// Creates empty disk file destination options.
		/// </summary>
		public static DiskFileDestinationOptions CreateDiskFileDestinationOptions()
		{
			return new DiskFileDestinationOptions();
		}
	}
}
