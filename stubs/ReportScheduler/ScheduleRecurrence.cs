// Stands in for the run-time reckoning of the product's report scheduler service: when a report
// schedule runs next, from its start date and recurrence. Built with the framework; see
// ReportScheduleCycle.cs.
namespace Stubs.ReportScheduler
{
	using System;
	using BrariVan.Core.BOM.Common;
	using BrariVan.Core.BOM.Common.ScheduledTasks;
	using BrariVan.Core.BOM.Reporting;

	/// <summary>
	/// The runs of a report schedule: from its start date, every N hours between the start and end
	/// time of each day (hourly), every N days or weeks at the start time, or monthly on day N (the
	/// last day of shorter months) at the start time. An hourly window that ends before it starts has no run.
	/// </summary>
	internal static class ScheduleRecurrence
	{
		/// <summary>The first run of <paramref name="schedule"/> after <paramref name="after"/>.</summary>
		public static DateTime Next(ReportSchedule schedule, DateTime after)
		{
			Recurrence recurrence = schedule.Recurrence ?? new Recurrence();
			int every = Math.Max(1, recurrence.Periodicity);
			DateTime start = schedule.StartDate.Date;
			DateTime day = after.Date < start ? start : after.Date;
			switch (recurrence.Frequency)
			{
				case FrequencyType.Hourly:
					for (; ; day = day.AddDays(1))
					{
						DateTime first = Scheduler.MergeDateAndTime(day, recurrence.StartTime);
						DateTime last = string.IsNullOrEmpty(recurrence.EndTime) ? day.AddDays(1).AddTicks(-1) : Scheduler.MergeDateAndTime(day, recurrence.EndTime);
						if (last < first)
							throw new InvalidOperationException("The schedule's end time is before its start time, so it never runs.");
						for (DateTime run = first; run <= last; run = run.AddHours(every))
						{
							if (run > after)
								return run;
						}
					}
				case FrequencyType.Monthly:
					for (DateTime month = new DateTime(day.Year, day.Month, 1); ; month = month.AddMonths(1))
					{
						DateTime run = Scheduler.MergeDateAndTime(month.AddDays(Math.Min(every, DateTime.DaysInMonth(month.Year, month.Month)) - 1), recurrence.StartTime);
						if (run > after && run.Date >= start)
							return run;
					}
				default:
					int step = recurrence.Frequency == FrequencyType.Weekly ? 7 * every : every;
					DateTime next = Scheduler.MergeDateAndTime(start.AddDays((day - start).Days / step * step), recurrence.StartTime);
					return next > after ? next : next.AddDays(step);
			}
		}
	}
}
