namespace BrariVan.Core.BOM.Common
{
	/// <summary>When a scheduled task runs: how often, every how many periods, and between which times of day.</summary>
	public class Recurrence
	{
		/// <summary>Creates a daily recurrence at 8:00, every day.</summary>
		public Recurrence()
		{
			Frequency = FrequencyType.Daily;
			Periodicity = 1;
			StartTime = "08:00";
			EndTime = "17:00";
		}

		/// <summary>The unit of the period.</summary>
		public FrequencyType Frequency { get; set; }

		/// <summary>Every how many periods the task runs; for a monthly task, the day of the month.</summary>
		public int Periodicity { get; set; }

		/// <summary>The time of day the task runs, or (hourly) the first run of the day ("HH:mm").</summary>
		public string StartTime { get; set; }

		/// <summary>(Hourly) the last time of day the task may run ("HH:mm").</summary>
		public string EndTime { get; set; }
	}
}
