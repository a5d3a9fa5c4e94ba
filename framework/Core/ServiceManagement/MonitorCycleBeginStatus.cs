namespace BrariVan.Core.ServiceManagement
{
	/// <summary>
	/// The answer to a request to begin a monitor cycle.
	/// </summary>
	public enum MonitorCycleBeginStatus
	{
		/// <summary>The cycle was started.</summary>
		StartedMonitorCycle,

		/// <summary>A cycle of the monitor is already requested or running.</summary>
		AlreadyRequested,

		/// <summary>The monitor's cycles are disabled.</summary>
		MonitorCycleDisabled,

		/// <summary>The monitor does not support requested cycles (or is unknown).</summary>
		NotSupported,

		/// <summary>The cycle could not be started.</summary>
		Failed
	}
}
