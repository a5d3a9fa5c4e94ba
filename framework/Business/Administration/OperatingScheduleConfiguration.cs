namespace BrariVan.Business.Administration
{
	using System;
	using System.Linq;

	using BrariVan.Core.BOM.Administration;
	using BrariVan.Core.Credential;
	using BrariVan.Core.DataAccess;

	/// <summary>
	/// The help desk's operating hours and non-working days, read in a session of its own that
	/// stays open until <see cref="Dispose"/>.
	/// </summary>
	public class OperatingScheduleConfiguration : IDisposable
	{
		private DBSession _session;

		/// <summary>Reads the stored operating schedule (a new one when none was saved).</summary>
		public OperatingScheduleConfiguration(SecurityCredentials credentials)
		{
			_session = DBSession.OpenNew(credentials);
			OperatingSchedule = _session.Find<OperatingSchedule>().FirstOrDefault() ?? new OperatingSchedule();
		}

		/// <summary>The operating schedule.</summary>
		public OperatingSchedule OperatingSchedule { get; private set; }

		/// <summary>Writes the operating schedule and its non-working days, edited ones included, to the store.</summary>
		public void SaveChanges()
		{
			_session.Save(OperatingSchedule);
			foreach (ScheduledHoliday holiday in OperatingSchedule.ScheduledHolidays)
				_session.Save(holiday);
			_session.SaveChanges();
		}

		/// <summary>Closes the session.</summary>
		public void Dispose()
		{
			if (_session != null)
			{
				_session.Close();
				_session = null;
			}
		}
	}
}
