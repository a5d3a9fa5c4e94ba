namespace BrariVan.Core.BOM.Administration
{
	using System;
	using System.ComponentModel;
	using System.Globalization;

	/// <summary>The help desk's operating hours: the working time of day, the working weekdays and the non-working days.</summary>
	public class OperatingSchedule : EditableObject, INotifyPropertyChanged
	{
		private string _startTime = "0800";
		private string _endTime = "1700";
		private readonly OperatingDayCollection _operatingDays = new OperatingDayCollection();
		private readonly ScheduledHolidayCollection _scheduledHolidays = new ScheduledHolidayCollection();

		/// <summary>Creates the schedule of a new store: 8:00 to 17:00, Monday to Friday.</summary>
		public OperatingSchedule()
		{
			foreach (OperatingDayOfWeek day in Enum.GetValues(typeof(OperatingDayOfWeek)))
				_operatingDays[day].IsOperatingDay = day != OperatingDayOfWeek.Saturday && day != OperatingDayOfWeek.Sunday;
		}

		/// <summary>Raised when <see cref="StartTime"/> or <see cref="EndTime"/> changes.</summary>
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>When the working day begins, 24-hour "HHmm" (e.g. "0800").</summary>
		public string StartTime
		{
			get { return _startTime; }
			set { SetTime(ref _startTime, value, "StartTime"); }
		}

		/// <summary>When the working day ends, 24-hour "HHmm" (e.g. "1700").</summary>
		public string EndTime
		{
			get { return _endTime; }
			set { SetTime(ref _endTime, value, "EndTime"); }
		}

		/// <summary>The weekdays, indexed by day.</summary>
		public OperatingDayCollection OperatingDays
		{
			get { return _operatingDays; }
		}

		/// <summary>The non-working days.</summary>
		public ScheduledHolidayCollection ScheduledHolidays
		{
			get { return _scheduledHolidays; }
		}

		/// <summary>True when <paramref name="time"/> lies between <see cref="StartTime"/> and <see cref="EndTime"/>, both included.</summary>
		public bool IsWithinHours(TimeSpan time)
		{
			return time >= DateTime.ParseExact(StartTime, "HHmm", CultureInfo.InvariantCulture).TimeOfDay
				&& time <= DateTime.ParseExact(EndTime, "HHmm", CultureInfo.InvariantCulture).TimeOfDay;
		}

		private void SetTime(ref string field, string value, string name)
		{
			if (field == value)
				return;
			field = value;
			PropertyChangedEventHandler handler = PropertyChanged;
			if (handler != null)
				handler(this, new PropertyChangedEventArgs(name));
		}
	}
}
