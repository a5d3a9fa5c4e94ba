namespace BrariVan.Business.Portal
{
	/// <summary>
	/// The self-service portal's business services. The add-in imports this namespace for its
	/// self-service experience pages but calls none of its members, so it holds nothing else.
	/// </summary>
	public static class PortalServices
	{
	}
}
