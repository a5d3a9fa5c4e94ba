namespace BrariVan.Core.BOM.Reporting
{
	using System;
	using BrariVan.Core.BOM.Administration;
	using BrariVan.Core.BOM.Common;

	/// <summary>A scheduled report: which report runs when, and to whom it is e-mailed.</summary>
	public class ReportSchedule : EditableObject
	{
		/// <summary>Creates an enabled schedule starting today.</summary>
		public ReportSchedule()
		{
			IsEnabled = true;
			StartDate = DateTime.Today;
		}

		/// <summary>The key of the report.</summary>
		public string ReportKey { get; set; }

		/// <summary>The title of the report.</summary>
		public string ReportTitle { get; set; }

		/// <summary>True when the schedule runs.</summary>
		public bool IsEnabled { get; set; }

		/// <summary>True when the report only runs inside the operating hours.</summary>
		public bool ObeyOperatingHours { get; set; }

		/// <summary>The first day the schedule runs.</summary>
		public DateTime StartDate { get; set; }

		/// <summary>When the report runs.</summary>
		public Recurrence Recurrence { get; set; } = new Recurrence();

		/// <summary>The recipients.</summary>
		public string ToAddress { get; set; }

		/// <summary>The copy recipients.</summary>
		public string CcAddress { get; set; }

		/// <summary>The blind copy recipients.</summary>
		public string BccAddress { get; set; }

		/// <summary>The e-mail subject.</summary>
		public string Subject { get; set; }

		/// <summary>The e-mail text.</summary>
		public string BodyText { get; set; }

		/// <summary>The unit of the recurrence (listed by the schedules grid).</summary>
		public FrequencyType Frequency
		{
			get { return Recurrence == null ? FrequencyType.Daily : Recurrence.Frequency; }
		}

		/// <summary>The time of day the report runs (listed by the schedules grid).</summary>
		public string StartTime
		{
			get { return Recurrence == null ? null : Recurrence.StartTime; }
		}

		/// <summary>(Hourly) the last time of day the report runs (listed by the schedules grid).</summary>
		public string EndTime
		{
			get { return Recurrence == null ? null : Recurrence.EndTime; }
		}
	}
}
