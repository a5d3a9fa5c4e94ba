namespace BrariVan.Core.BOM.Administration
{
	using BrariVan.Core.DataAccess;

	/// <summary>A row of the user list that the grids page through on the server (server-mode source); stored as the user.</summary>
	public class UserInfoXPO
	{
		/// <summary>The user id.</summary>
		public int Id { get; set; }

		/// <summary>The user id under its column name (USERID), the value the user look-ups keep.</summary>
		[NotStored]
		public int UserID { get { return Id; } }

		/// <summary>The full name.</summary>
		public string FullName { get; set; }

		/// <summary>The login name.</summary>
		public string Login { get; set; }
	}
}
