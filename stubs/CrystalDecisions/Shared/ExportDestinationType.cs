// Stands in for Crystal Reports' CrystalDecisions.Shared.ExportDestinationType (see ReportDocument.cs).
namespace CrystalDecisions.Shared
{
	/// <summary>
	/// Where an export goes. Only DiskFile is supported by the stand-in.
	/// </summary>
	public enum ExportDestinationType
	{
		NoDestination = 0,
		DiskFile = 1
	}
}
