namespace BrariVan.Business.Reporting
{
	/// <summary>
	/// A column of a report's records (for example the field a report is grouped by).
	/// </summary>
	public class ReportField
	{
		/// <summary>Creates the field for the column <paramref name="name"/>.</summary>
		public ReportField(string name)
		{
			Name = name;
		}

		/// <summary>The column name.</summary>
		public string Name { get; private set; }
	}
}
