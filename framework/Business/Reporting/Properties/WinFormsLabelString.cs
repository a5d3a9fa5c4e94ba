namespace BrariVan.Business.Reporting.Properties
{
	/// <summary>
	/// Metadata ids of the labels of the reporting menu items.
	/// </summary>
	public enum WinFormsLabelString
	{
		/// <summary>"Preview Report".</summary>
		winFormsControlPreviewReportToolStripMenu = 3505,
		/// <summary>"Print Report".</summary>
		winFormsControlPrintReportToolStripMenu = 3506,
		/// <summary>"Import Report".</summary>
		winFormsControlImportReportToolStripMenu = 3507,
		/// <summary>"Export Report".</summary>
		winFormsControlExportReportToolStripMenu = 3508
	}
}
