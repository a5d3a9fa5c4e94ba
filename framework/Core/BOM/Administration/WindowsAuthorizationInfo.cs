namespace BrariVan.Core.BOM.Administration
{
	/// <summary>The Windows account of a self-service user.</summary>
	public class WindowsAuthorizationInfo
	{
		/// <summary>The domain user (DOMAIN\name).</summary>
		public string DomainUser { get; set; }

		/// <summary>The account's security identifier.</summary>
		public string SecurityIdentifier { get; set; }
	}
}
