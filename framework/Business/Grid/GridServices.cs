namespace BrariVan.Business.Grid
{
	/// <summary>
	/// The grid views' business services. The add-in imports this namespace for its self-service
	/// experience explorer but calls none of its members, so it holds nothing else.
	/// </summary>
	public static class GridServices
	{
	}
}
