namespace BrariVan.Business.Reporting
{
	/// <summary>
	/// Where a report's file comes from.
	/// </summary>
	public enum ReportSource
	{
		/// <summary>No source (placeholder rows).</summary>
		None,
		/// <summary>A report that ships with the product.</summary>
		System,
		/// <summary>A standard report kept permanently in the registry.</summary>
		Permanent,
		/// <summary>A report kept on this computer.</summary>
		Local,
		/// <summary>A report imported by a technician.</summary>
		Plugin,
		/// <summary>A customised copy kept in the database.</summary>
		Database,
		/// <summary>The default report file of a print output.</summary>
		File
	}
}
