namespace BrariVan.Core.BOM.Administration
{
	/// <summary>The sign-in data of a self-service user, for each way of signing in.</summary>
	public class AuthorizationInfo
	{
		/// <summary>The user name and password of a standard sign-in.</summary>
		public InternalAuthorizationInfo Internal { get; set; } = new InternalAuthorizationInfo();

		/// <summary>The Windows account of a Windows sign-in.</summary>
		public WindowsAuthorizationInfo Windows { get; set; } = new WindowsAuthorizationInfo();
	}
}
