namespace BrariVan.Business.Inventory
{
	using System;

	using BrariVan.Core.BOM.Inventory;
	using BrariVan.Core.DataAccess;

	/// <summary>
	/// The inventory service: reads the assets.
	/// </summary>
	public class Inventory : IDisposable
	{
		/// <summary>Creates the service (see <see cref="InventoryFactory"/>).</summary>
		internal Inventory()
		{
		}

		/// <summary>The asset's info, or null.</summary>
		public AssetInfo GetAssetInfo(DBSession session, int id)
		{
			return session.Get<AssetInfo>(id);
		}

		/// <summary>Releases the service.</summary>
		public void Dispose()
		{
		}
	}
}
