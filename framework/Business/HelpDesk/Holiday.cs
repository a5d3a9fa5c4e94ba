namespace BrariVan.Business.HelpDesk
{
	using System;

	/// <summary>
	/// A non-working day: its date and description.
	/// </summary>
	public class Holiday
	{
		/// <summary>Creates the holiday on <paramref name="holidayDate"/>.</summary>
		public Holiday(DateTime holidayDate, string holidayDescription)
		{
			HolidayDate = holidayDate.Date;
			HolidayDescription = holidayDescription;
		}

		/// <summary>The day.</summary>
		public DateTime HolidayDate { get; set; }

		/// <summary>What the day is.</summary>
		public string HolidayDescription { get; set; }
	}
}
