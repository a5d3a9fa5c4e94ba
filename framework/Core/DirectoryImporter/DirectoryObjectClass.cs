namespace BrariVan.Core.DirectoryImporter
{
	/// <summary>
	/// What a chosen directory entry is.
	/// </summary>
	public enum DirectoryObjectClass
	{
		/// <summary>Not known yet.</summary>
		Unknown,

		/// <summary>A single user entry.</summary>
		User,

		/// <summary>A container of entries (group, organisational unit, …).</summary>
		Group
	}
}
