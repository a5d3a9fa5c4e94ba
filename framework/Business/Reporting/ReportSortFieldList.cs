namespace BrariVan.Business.Reporting
{
	using System.Collections.Generic;

	/// <summary>
	/// The sort fields of a report, in order.
	/// </summary>
	public class ReportSortFieldList : List<ReportSortField>
	{
	}
}
