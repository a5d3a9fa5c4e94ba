namespace BrariVan.Core.BOM.Administration
{
	using System;

	/// <summary>A non-working day of the operating schedule.</summary>
	public class ScheduledHoliday : EditableObject
	{
		/// <summary>The day.</summary>
		public DateTime HolidayDate { get; set; }

		/// <summary>What the day is.</summary>
		public string Description { get; set; }
	}
}
