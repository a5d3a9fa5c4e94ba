namespace BrariVan.Core.DirectoryImporter
{
	/// <summary>
	/// Whether imported entries become users or technicians.
	/// </summary>
	public enum ItemType
	{
		/// <summary>Entries become users.</summary>
		User,

		/// <summary>Entries become technicians.</summary>
		Technician
	}
}
