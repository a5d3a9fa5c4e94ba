namespace BrariVan.Core.ServiceManagement
{
	/// <summary>
	/// The state of a monitor service.
	/// </summary>
	public enum ServiceStatus
	{
		/// <summary>The service can't be reached or is unknown.</summary>
		Unavailable,

		/// <summary>The service is idle, waiting for its next cycle.</summary>
		Idle,

		/// <summary>The service is connected and running a monitor cycle.</summary>
		Connected
	}
}
