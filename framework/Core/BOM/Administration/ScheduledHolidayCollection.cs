namespace BrariVan.Core.BOM.Administration
{
	/// <summary>The non-working days of the operating schedule.</summary>
	public class ScheduledHolidayCollection : BOMCollection<ScheduledHoliday>
	{

	}
}
