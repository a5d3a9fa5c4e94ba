namespace BrariVan.Business.Reporting
{
	/// <summary>
	/// The kind of a report in the reports registry.
	/// </summary>
	public enum ReportType
	{
		/// <summary>A report listed for its module in the reporting explorer.</summary>
		Standard,
		/// <summary>A Crystal Reports file imported by a technician.</summary>
		Crystal,
		/// <summary>A print output (for example a work order print) that other add-ins customise.</summary>
		PrintOutput,
		/// <summary>The statement-of-work report a module prints by default.</summary>
		StatementOfWork
	}
}
