namespace BrariVan.Core.BOM.Common.ScheduledTasks
{
	using System;
	using System.Globalization;

	/// <summary>Date and time helpers of the scheduled tasks.</summary>
	public static class Scheduler
	{
		/// <summary>The day of <paramref name="date"/> at the time of day <paramref name="time"/> ("HH:mm" or "HH:mm:ss").</summary>
		public static DateTime MergeDateAndTime(DateTime date, string time)
		{
			return date.Date + TimeSpan.Parse(time, CultureInfo.InvariantCulture);
		}
	}
}
