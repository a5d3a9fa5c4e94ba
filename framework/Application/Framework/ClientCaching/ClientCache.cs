namespace BrariVan.Application.Framework.ClientCaching
{
	using System.Collections.Generic;

	/// <summary>
	/// Objects the client shares by key for the session (open windows, loaded lists); see TDE.Cache.
	/// </summary>
	public class ClientCache : Dictionary<string, object>
	{
	}
}
