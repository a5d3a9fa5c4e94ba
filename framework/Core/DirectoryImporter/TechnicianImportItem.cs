namespace BrariVan.Core.DirectoryImporter
{
	/// <summary>
	/// An entry whose members are imported as technicians.
	/// </summary>
	public class TechnicianImportItem : ImportItem
	{
		/// <summary>Makes <paramref name="item"/> a technician item.</summary>
		public TechnicianImportItem(ImportItem item) : base(item) { }

		/// <inheritdoc/>
		public override ItemType ItemType
		{
			get { return ItemType.Technician; }
		}
	}
}
