namespace BrariVan.Core.ServiceManagement
{
	using System;
	using System.Collections.Generic;
	using System.Net.NetworkInformation;
	using System.Threading;
	using BrariVan.Core.BOM.SystemLog;
	using BrariVan.Core.Credential;
	using BrariVan.Core.DirectoryImporter;
	using BrariVan.Core.SystemLog;
	using BrariVan.Utility.Common;
	using Stubs.Database;

	/// <summary>
	/// Talks to the product's monitor services. The server-side services can't be had here: this is a
	/// plain stand-in that runs a monitor cycle in this process, recording the cycle's time as the
	/// status value "Last monitor cycle time (UTC)" (table "ServiceStatusValue") and a system log entry.
	/// The directory importer's and the report scheduler's cycles do their work through the
	/// replacements in stubs/DirectoryImporter and stubs/ReportScheduler.
	/// </summary>
	public class ServiceManagement : IDisposable
	{
		#region Fields

		/// <summary>The status value holding the UTC time of the monitor's last cycle (default date format).</summary>
		public const string LastMonitorCycleTimeValueName = "Last monitor cycle time (UTC)";

		private const string StatusTable = "ServiceStatusValue";

		private static readonly object _sync = new object();
		private static readonly HashSet<string> _running = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

		private bool _disposed;

		#endregion

		/// <summary>Use <see cref="ServiceManagementFactory.GetInstance"/>.</summary>
		internal ServiceManagement(SecurityCredentials credentials)
		{
			Credentials = credentials;
		}

		/// <summary>The credentials the service management was created for.</summary>
		public SecurityCredentials Credentials { get; private set; }

		#region Monitor cycles

		/// <summary>Starts a cycle of the monitor in the background.</summary>
		public MonitorCycleBeginStatus BeginMonitoringCycle(string monitorName)
		{
			CheckNotDisposed();
			if (!IsKnownMonitor(monitorName))
				return MonitorCycleBeginStatus.NotSupported;
			if (!TryMarkRunning(monitorName))
				return MonitorCycleBeginStatus.AlreadyRequested;
			ThreadPool.QueueUserWorkItem(state => RunCycle(monitorName, Credentials, false));
			return MonitorCycleBeginStatus.StartedMonitorCycle;
		}

		/// <summary>Runs a cycle of the monitor and waits for its end; its outcome is also logged to the administration log.</summary>
		public MonitorCycleEndStatus ExecuteMonitoringCycle(string monitorName)
		{
			CheckNotDisposed();
			if (!IsKnownMonitor(monitorName))
				return MonitorCycleEndStatus.NotSupported;
			if (!TryMarkRunning(monitorName))
				return MonitorCycleEndStatus.AlreadyRunning;
			return RunCycle(monitorName, Credentials, true) ? MonitorCycleEndStatus.MonitoringCycleCompleted : MonitorCycleEndStatus.Failed;
		}

		/// <summary>Connected while a cycle of the monitor runs, Idle otherwise; Unavailable for an unknown monitor.</summary>
		public ServiceStatus GetServiceStatus(string monitorName)
		{
			CheckNotDisposed();
			if (!IsKnownMonitor(monitorName))
				return ServiceStatus.Unavailable;
			lock (_sync)
				return _running.Contains(monitorName) ? ServiceStatus.Connected : ServiceStatus.Idle;
		}

		/// <summary>The values the monitor reports: those its cycles recorded and, for the directory importer, the server's domain name.</summary>
		public StatusValueCollection GetServiceStatusValues(string monitorName)
		{
			CheckNotDisposed();
			StatusValueCollection values = new StatusValueCollection();
			foreach (Record r in ObjectStore.Current.Select(StatusTable, r => string.Equals(r.GetValue<string>("MonitorName"), monitorName, StringComparison.OrdinalIgnoreCase)))
				values.Add(new StatusValue(r.GetValue<string>("Name"), r.GetValue<string>("Value")));
			if (monitorName == ServicesNames.DirectoryImporterMonitor)
			{
				string domain = IPGlobalProperties.GetIPGlobalProperties().DomainName;
				if (!string.IsNullOrEmpty(domain) && domain != "(none)")
					values.Add(new StatusValue(DirectoryImporterConstants.DomainNameValue, domain));
			}
			return values;
		}

		/// <summary>
		/// Checks a configuration the monitor would use: for the directory importer, a
		/// <see cref="DirectoryLocation"/>, answered with a <see cref="TestLocationConfigurationResult"/>.
		/// </summary>
		public object VerifyMonitorConfiguration(string monitorName, object configuration)
		{
			CheckNotDisposed();
			DirectoryLocation location = configuration as DirectoryLocation;
			if (monitorName != ServicesNames.DirectoryImporterMonitor || location == null)
				throw new NotSupportedException("The monitor '" + monitorName + "' can't verify this configuration.");
			return LDAPReader.TestLocation(location);
		}

		#endregion

		#region Cycle

		private static bool IsKnownMonitor(string monitorName)
		{
			return ServicesNames.GetSystemLogContext(monitorName).HasValue;
		}

		private static bool TryMarkRunning(string monitorName)
		{
			lock (_sync)
				return _running.Add(monitorName);
		}

		/// <summary>Runs the cycle; true when it succeeded. The monitor is marked idle at the end.</summary>
		private static bool RunCycle(string monitorName, SecurityCredentials credentials, bool logToAdministration)
		{
			EventType eventType = EventType.Success;
			string summary = monitorName + " monitor cycle completed.";
			string details;
			try
			{
				details = CycleWork(monitorName, credentials);
			}
			catch (Exception e)
			{
				eventType = EventType.Error;
				summary = monitorName + " monitor cycle failed.";
				details = e.Message;
			}
			try
			{
				SetStatusValue(monitorName, LastMonitorCycleTimeValueName, DateUtility.ToDefaultString(DateTime.UtcNow));
				SystemLogHelper.Create(ServicesNames.GetSystemLogContext(monitorName).Value, eventType, summary, details);
				if (logToAdministration)
					SystemLogHelper.Create(Context.Administration, eventType, summary, details);
				return eventType == EventType.Success;
			}
			finally
			{
				lock (_sync)
					_running.Remove(monitorName);
			}
		}

		/// <summary>What the cycle does; returns the details to log.</summary>
		private static string CycleWork(string monitorName, SecurityCredentials credentials)
		{
			switch (monitorName)
			{
				case ServicesNames.DirectoryImporterMonitor:
					return global::Stubs.DirectoryImporter.DirectoryImportCycle.Run(credentials);
				case ServicesNames.ReportScheduleMonitor:
					return global::Stubs.ReportScheduler.ReportScheduleCycle.Run(credentials);
				default:
					return "The monitor cycle ran at " + DateTime.Now.ToString("F") + ".";
			}
		}

		private static void SetStatusValue(string monitorName, string name, string value)
		{
			ObjectStore store = ObjectStore.Current;
			List<Record> found = store.Select(StatusTable, r => string.Equals(r.GetValue<string>("MonitorName"), monitorName, StringComparison.OrdinalIgnoreCase) && r.GetValue<string>("Name") == name);
			Record record = found.Count > 0 ? found[0] : new Record { ["MonitorName"] = monitorName, ["Name"] = name };
			record["Value"] = value;
			store.Save(StatusTable, record);
		}

		#endregion

		/// <summary>Ends the use of the service management.</summary>
		public void Dispose()
		{
			_disposed = true;
		}

		private void CheckNotDisposed()
		{
			if (_disposed)
				throw new ObjectDisposedException(GetType().Name);
		}
	}
}
