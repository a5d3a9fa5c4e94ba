namespace BrariVan.Business.Reporting
{
	using System.Collections.Generic;

	/// <summary>
	/// One filter of a report: conditions joined by each field's join operator.
	/// </summary>
	public class ReportFilterFieldList : List<ReportFilterField>
	{
	}
}
