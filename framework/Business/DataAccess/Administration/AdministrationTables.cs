namespace BrariVan.Business.DataAccess.Administration
{
	/// <summary>
	/// The store tables the administration service keeps outside the business objects' own tables.
	/// </summary>
	public static class AdministrationTables
	{
		/// <summary>File attachments: Repository, OwnerId, FileName, Content.</summary>
		public const string FileAttachment = "FileAttachment";
	}
}
