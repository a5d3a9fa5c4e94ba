namespace BrariVan.Core.ServiceManagement
{
	using System.Collections.Generic;

	/// <summary>
	/// The status values of a monitor service.
	/// </summary>
	public class StatusValueCollection : List<StatusValue>
	{
	}
}
