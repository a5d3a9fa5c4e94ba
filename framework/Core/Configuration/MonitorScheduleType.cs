namespace BrariVan.Core.Configuration
{
	/// <summary>
	/// When a monitor runs its cycle.
	/// </summary>
	public enum MonitorScheduleType
	{
		/// <summary>Once a day at the schedule time.</summary>
		Daily,

		/// <summary>Repeatedly, sleeping the cycle interval between cycles.</summary>
		Interval
	}
}
