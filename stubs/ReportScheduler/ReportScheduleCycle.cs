// Stands in for the product's report scheduler monitor service (the server that runs the report
// schedules). Built with the framework and run in this process by the monitor stand-in's cycle
// (framework/Core/ServiceManagement): it runs each enabled schedule that is due, renders its report
// through the Crystal Reports stand-in as the add-in's export does, mails it through the framework's
// e-mail and keeps the schedule's last and next run in its record (fields "LastRun", "NextRun").
namespace Stubs.ReportScheduler
{
	using System;
	using System.Globalization;
	using System.IO;
	using System.Linq;
	using BrariVan.Business.Administration;
	using BrariVan.Business.Reporting;
	using BrariVan.Core.BOM.Administration;
	using BrariVan.Core.BOM.Reporting;
	using BrariVan.Core.BOM.SystemLog;
	using BrariVan.Core.Credential;
	using BrariVan.Core.DataAccess;
	using BrariVan.Core.SystemLog;
	using BrariVan.Core.SystemNotification;
	using CrystalDecisions.CrystalReports.Engine;
	using CrystalDecisions.Shared;
	using Stubs.Database;
	using Message = BrariVan.Core.BOM.Notification.Message;

	/// <summary>
	/// One cycle of the report scheduler: every enabled schedule whose next run has come (and, when it
	/// obeys them, within the operating hours) is mailed and logged in the report scheduler's log.
	/// </summary>
	internal static class ReportScheduleCycle
	{
		private const string ScheduleTable = "ReportSchedule";
		private const string CustomReportKeySuffix = "_custom";

		/// <summary>Runs the due schedules; returns what it did, for the system log.</summary>
		public static string Run(SecurityCredentials credentials)
		{
			DateTime now = DateTime.Now;
			int mailed = 0, failed = 0, waiting = 0;
			ObjectStore store = ObjectStore.Current;
			DBSession session = DBSession.OpenNew(credentials);
			try
			{
				using (session = session.Connect())
				{
					foreach (ReportSchedule schedule in session.Find<ReportSchedule>(s => s.IsEnabled))
					{
						Record record = store.Get(ScheduleTable, schedule.Id);
						try
						{
							DateTime due = ScheduleRecurrence.Next(schedule, record.GetValue<DateTime?>("LastRun") ?? schedule.StartDate.Date.AddTicks(-1));
							if (due > now || (schedule.ObeyOperatingHours && !WithinOperatingHours(credentials, now)))
							{
								waiting++;
								continue;
							}
							string recipients = Mail(credentials, schedule);
							record["LastRun"] = now;
							record["NextRun"] = ScheduleRecurrence.Next(schedule, now);
							store.Save(ScheduleTable, record);
							SystemLogHelper.Create(Context.ReportScheduler, EventType.Success, string.Format("The report \"{0}\" was mailed.", schedule.ReportTitle),
								string.Format("To {0}. Next run: {1}.", recipients, ((DateTime)record["NextRun"]).ToString("g", CultureInfo.CurrentCulture)));
							mailed++;
						}
						catch (Exception e)
						{
							SystemLogHelper.Create(Context.ReportScheduler, EventType.Error, string.Format("The report \"{0}\" could not be mailed.", schedule.ReportTitle), e.Message);
							failed++;
						}
					}
				}
			}
			finally
			{
				session.Close();
			}
			return string.Format("{0} scheduled reports were mailed, {1} failed; {2} schedules were not due.", mailed, failed, waiting);
		}

		#region Private

		/// <summary>Renders the schedule's report as rich text and mails it; returns the recipients.</summary>
		private static string Mail(SecurityCredentials credentials, ReportSchedule schedule)
		{
			string file;
			using (Reporting reporting = ReportingFactory.GetInstance(credentials))
			{
				ReportsRegistry registry = reporting.CreateReportsRegistry();
				string key = schedule.ReportKey ?? string.Empty;
				string custom = Path.GetFileNameWithoutExtension(key) + CustomReportKeySuffix + Path.GetExtension(key);
				if (registry.Contains(custom))
					key = custom;
				if (!registry.Contains(key))
					throw new InvalidOperationException("The report " + schedule.ReportKey + " is not registered.");
				IReportConfig config = registry[key];
				reporting.InitializeReportDocument(config, credentials.Token);
				using (ReportDocument document = (ReportDocument)config.ReportDocument)
				{
					string folder = Path.Combine(Path.GetTempPath(), "BrariVanReports", Guid.NewGuid().ToString("N"));
					Directory.CreateDirectory(folder);
					file = Path.Combine(folder, Path.GetFileNameWithoutExtension(schedule.ReportKey) + ".rtf");
					DiskFileDestinationOptions destination = ExportOptions.CreateDiskFileDestinationOptions();
					destination.DiskFileName = file;
					document.Export(new ExportOptions { ExportFormatType = ExportFormatType.RichText, ExportDestinationType = ExportDestinationType.DiskFile, ExportDestinationOptions = destination });
				}
			}
			Message message = new Message();
			message.Subject = string.IsNullOrEmpty(schedule.Subject) ? schedule.ReportTitle : schedule.Subject;
			message.Body = schedule.BodyText;
			message.ToAddresses.Add(schedule.ToAddress);
			message.CcAddresses.Add(schedule.CcAddress);
			message.BccAddresses.Add(schedule.BccAddress);
			message.Attachments.Add(file);
			string[] recipients = message.ToAddresses.Concat(message.CcAddresses).Concat(message.BccAddresses).Select(a => a.Address).ToArray();
			// The sender is the first recipient, as on the add-in's test message.
			message.FromAddress = new FromAddress(recipients.FirstOrDefault(), "Report Scheduler");
			Email.Send(message);
			if (!message.Status.IsSent)
				throw new InvalidOperationException(string.Join(" ", message.Status.ErrorSummaries.Select(e => e.ErrorMessage)));
			return string.Join(", ", recipients);
		}

		/// <summary>True on an operating day that is no holiday, between its start and end time.</summary>
		private static bool WithinOperatingHours(SecurityCredentials credentials, DateTime now)
		{
			using (OperatingScheduleConfiguration configuration = new OperatingScheduleConfiguration(credentials))
			{
				OperatingSchedule hours = configuration.OperatingSchedule;
				return hours.OperatingDays[(OperatingDayOfWeek)(int)now.DayOfWeek].IsOperatingDay
					&& !hours.ScheduledHolidays.Any(h => h.HolidayDate.Date == now.Date)
					&& hours.IsWithinHours(now.TimeOfDay);
			}
		}

		#endregion
	}
}
