namespace BrariVan.Core.BOM.Reporting
{
	using System;
	using System.Collections.Generic;
	using BrariVan.Business.Administration;
	using BrariVan.Core.BOM.Administration;
	using BrariVan.Core.BOM.Common;
	using BrariVan.Core.BOM.Common.ScheduledTasks;

	/// <summary>Checks a report schedule against the operating hours.</summary>
	public static class ScheduleValidator
	{
		/// <summary>What is wrong with a schedule.</summary>
		public enum ValidationResult
		{
			/// <summary>An hourly schedule's time range reaches outside the operating hours.</summary>
			ScheduleTimeRangeOutsideOfOperatingHours,

			/// <summary>The schedule's time lies outside the operating hours.</summary>
			TimeIsOutsideOfTheOperatingHours,

			/// <summary>A monthly schedule's day does not exist in every month, so it runs on the last day of shorter months.</summary>
			TimeOnTheLastDayOfTheMonthIsOutsideOfTheScheduleTimeRange
		}

		/// <summary>The problems of <paramref name="schedule"/> under the operating hours of <paramref name="configuration"/>; empty when there are none.</summary>
		public static List<ValidationResult> Validate(ReportSchedule schedule, OperatingScheduleConfiguration configuration)
		{
			List<ValidationResult> results = new List<ValidationResult>();
			Recurrence recurrence = schedule.Recurrence;
			if (recurrence == null || string.IsNullOrEmpty(recurrence.StartTime))
				return results;
			OperatingSchedule hours = configuration.OperatingSchedule;
			TimeSpan start = Scheduler.MergeDateAndTime(DateTime.Today, recurrence.StartTime).TimeOfDay;
			if (schedule.ObeyOperatingHours)
			{
				bool inside = hours.IsWithinHours(start);
				if (recurrence.Frequency == FrequencyType.Hourly && !string.IsNullOrEmpty(recurrence.EndTime))
				{
					TimeSpan end = Scheduler.MergeDateAndTime(DateTime.Today, recurrence.EndTime).TimeOfDay;
					if (!inside || !hours.IsWithinHours(end))
						results.Add(ValidationResult.ScheduleTimeRangeOutsideOfOperatingHours);
				}
				else if (!inside)
					results.Add(ValidationResult.TimeIsOutsideOfTheOperatingHours);
			}
			if (recurrence.Frequency == FrequencyType.Monthly && recurrence.Periodicity > 28)
				results.Add(ValidationResult.TimeOnTheLastDayOfTheMonthIsOutsideOfTheScheduleTimeRange);
			return results;
		}
	}
}
