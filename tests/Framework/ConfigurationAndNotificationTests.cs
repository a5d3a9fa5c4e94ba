/*
 * Saves configuration sections and sends e-mail against a new object store in a temporary file.
 * The first test checks that a monitor's schedule settings survive a reload from the file. The
 * second checks that a send that cannot connect still records the message together with an error
 * summary.
 */
namespace Tests.Framework
{
	using System;
	using System.IO;
	using System.Net;
	using System.Net.Sockets;

	using BrariVan.Core.BOM.Notification;
	using BrariVan.Core.Configuration;
	using BrariVan.Core.SystemNotification;
	using Stubs.Database;
	using Xunit;

	/// <summary>
	/// Configuration sections and e-mail sending, each test on a new store in a temporary file.
	/// </summary>
	[Collection("ObjectStore")]
	public class ConfigurationAndNotificationTests : IDisposable
	{
		private readonly string _path = Path.Combine(Path.GetTempPath(), "ConfigurationTests-" + Guid.NewGuid().ToString("N") + ".xml");

		public ConfigurationAndNotificationTests()
		{
			ObjectStore.Open(_path);
		}

		public void Dispose()
		{
			File.Delete(_path);
		}

		[Fact]
		public void SavedConfigurationReadsBack()
		{
			MonitorScheduleConfiguration schedule = new MonitorScheduleConfiguration("TestMonitor");
			// Settings that were never saved read as null, not as a default.
			Assert.Null(schedule.IsEnabled);
			schedule.IsEnabled = true;
			schedule.ScheduleType = MonitorScheduleType.Daily;
			schedule.ScheduleTime = TimeSpan.FromHours(6.5);
			schedule.SaveChanges();

			// Read from the file again, past the client cache.
			ObjectStore.Open(_path);
			using (Configuration configuration = ConfigurationFactory.GetInstance())
				configuration.ResetAllClientCacheChecksums();
			MonitorScheduleConfiguration read = new MonitorScheduleConfiguration("TestMonitor");

			Assert.True(read.IsEnabled);
			Assert.Equal(MonitorScheduleType.Daily, read.ScheduleType);
			Assert.Equal(TimeSpan.FromHours(6.5), read.ScheduleTime);
			Assert.Null(read.MonitorCycleSleepInterval);
			// Settings are kept per monitor name, so another name sees none of them.
			Assert.Null(new MonitorScheduleConfiguration("OtherMonitor").IsEnabled);
		}

		[Fact]
		public void FailedSendRecordsItsErrorSummary()
		{
			// A port on this machine where nothing listens.
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			int port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			SmtpConfiguration smtp = new SmtpConfiguration { HostName = "localhost", PortNumber = port };
			// The SMTP settings are saved to the store so that Email.Send finds them.
			smtp.SaveChanges();

			Message message = new Message();
			message.ToAddresses.Add("ann@example.org");
			message.FromAddress = new FromAddress("admin@example.org", "Administrator");
			message.Subject = "Test";
			message.Body = "Test message";
			// Send is expected to return an Id even when it fails, and the message is then read
			// back by that Id.
			int id = Email.Send(message);

			Message recorded = SystemNotificationFactory.GetInstance(null).GetNotificationMessage(id);
			Assert.NotNull(recorded);
			Assert.Equal("Test", recorded.Subject);
			Assert.NotEmpty(recorded.Status.ErrorSummaries);
			Assert.False(string.IsNullOrEmpty(recorded.Status.ErrorSummaries[0].ErrorMessage));
		}
	}
}
