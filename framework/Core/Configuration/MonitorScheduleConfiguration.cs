namespace BrariVan.Core.Configuration
{
	using System;

	/// <summary>
	/// The schedule of one monitor service (directory importer, system health, …), kept per monitor.
	/// Unset values are null.
	/// </summary>
	public class MonitorScheduleConfiguration : ConfigurationSection
	{
		/// <summary>The name the schedules are stored under.</summary>
		public const string SectionName = "MonitorSchedule";

		/// <summary>Reads the stored schedule of the monitor <paramref name="monitorName"/>.</summary>
		public MonitorScheduleConfiguration(string monitorName)
			: base(new ConfigurationLocator(SectionName, monitorName))
		{
			MonitorName = monitorName;
		}

		/// <summary>The monitor the schedule belongs to.</summary>
		public string MonitorName { get; private set; }

		/// <summary>Whether the monitor runs on its schedule; null when never configured.</summary>
		public bool? IsEnabled
		{
			get { return GetNullableValue<bool>("IsEnabled"); }
			set { SetValue("IsEnabled", value); }
		}

		/// <summary>Daily or at an interval.</summary>
		public MonitorScheduleType ScheduleType
		{
			get { return GetValue("ScheduleType", MonitorScheduleType.Interval); }
			set { SetValue("ScheduleType", value); }
		}

		/// <summary>The time of day of a daily cycle.</summary>
		public TimeSpan? ScheduleTime
		{
			get { return GetNullableValue<TimeSpan>("ScheduleTime"); }
			set { SetValue("ScheduleTime", value); }
		}

		/// <summary>The sleep between two cycles of an interval schedule.</summary>
		public TimeSpan? MonitorCycleSleepInterval
		{
			get { return GetNullableValue<TimeSpan>("MonitorCycleSleepInterval"); }
			set { SetValue("MonitorCycleSleepInterval", value); }
		}
	}
}
