namespace BrariVan.Core.DirectoryImporter
{
	/// <summary>
	/// An entry whose members are imported as users.
	/// </summary>
	public class UserImportItem : ImportItem
	{
		/// <summary>Makes <paramref name="item"/> a user item.</summary>
		public UserImportItem(ImportItem item) : base(item) { }
	}
}
