namespace BrariVan.Core.ServiceManagement
{
	/// <summary>
	/// How an executed monitor cycle ended.
	/// </summary>
	public enum MonitorCycleEndStatus
	{
		/// <summary>The cycle ran to its end.</summary>
		MonitoringCycleCompleted,

		/// <summary>A cycle of the monitor was already running.</summary>
		AlreadyRunning,

		/// <summary>The monitor does not support requested cycles (or is unknown).</summary>
		NotSupported,

		/// <summary>The cycle failed.</summary>
		Failed
	}
}
