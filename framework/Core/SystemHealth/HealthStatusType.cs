namespace BrariVan.Core.SystemHealth
{
	/// <summary>
	/// The state of a monitored health item (its value is the item's HealthStatusId).
	/// </summary>
	public enum HealthStatusType
	{
		/// <summary>The item is healthy.</summary>
		Healthy = 1,

		/// <summary>The item needs action.</summary>
		Unhealthy = 2,

		/// <summary>The monitor could not check the item.</summary>
		MonitoringError = 3,

		/// <summary>The item is not monitored.</summary>
		Disabled = 4
	}
}
