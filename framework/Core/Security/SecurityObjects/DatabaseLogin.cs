namespace BrariVan.Core.Security.SecurityObjects
{
	using BrariVan.Core.DataAccess;

	/// <summary>A login of the product database: its user and encrypted password.</summary>
	[StoredIn("DatabaseLogin")]
	public class DatabaseLogin
	{
		/// <summary>The record's id.</summary>
		public int Id { get; set; }

		/// <summary>The database user.</summary>
		public string User { get; set; }

		/// <summary>The user's password, encrypted.</summary>
		public string Password { get; set; }
	}
}
