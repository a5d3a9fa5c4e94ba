// Stands in for Crystal Reports' CrystalDecisions.Shared.ExportFormatType (see ReportDocument.cs).
namespace CrystalDecisions.Shared
{
	/// <summary>
	/// The format a report is exported in. RichText writes a small RTF document, CrystalReport
	/// a copy of the report file; every other format writes plain text.
	/// </summary>
	public enum ExportFormatType
	{
		NoFormat = 0,
		CrystalReport = 1,
		RichText = 2,
		WordForWindows = 3,
		Excel = 4,
		PortableDocFormat = 5,
		HTML40 = 7,
		Text = 8
	}
}
