namespace BrariVan.Core.BOM.Administration
{
	/// <summary>The user name and password of a standard self-service sign-in.</summary>
	public class InternalAuthorizationInfo
	{
		/// <summary>The user name.</summary>
		public string UserName { get; set; }

		/// <summary>The password.</summary>
		public string Password { get; set; }
	}
}
