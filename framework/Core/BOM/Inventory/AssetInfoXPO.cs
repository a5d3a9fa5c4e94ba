namespace BrariVan.Core.BOM.Inventory
{
	using BrariVan.Core.DataAccess;

	/// <summary>A row of the asset list that the grids page through on the server (server-mode source); stored as the asset.</summary>
	public class AssetInfoXPO
	{
		/// <summary>The asset id.</summary>
		public int Id { get; set; }

		/// <summary>The name.</summary>
		public string Name { get; set; }
	}
}
