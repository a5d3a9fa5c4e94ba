namespace BrariVan.Business.Inventory
{
	using BrariVan.Core.Credential;

	/// <summary>
	/// Creates the inventory service.
	/// </summary>
	public static class InventoryFactory
	{
		/// <summary>The inventory service for <paramref name="credentials"/>; dispose it after use.</summary>
		public static Inventory GetInstance(SecurityCredentials credentials)
		{
			return new Inventory();
		}
	}
}
