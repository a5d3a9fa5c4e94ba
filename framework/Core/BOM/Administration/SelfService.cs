namespace BrariVan.Core.BOM.Administration
{
	/// <summary>A user's access to the self-service web site.</summary>
	public class SelfService
	{
		/// <summary>True when the user holds a self-service licence.</summary>
		public bool IsLicensed { get; set; }

		/// <summary>How the user signs in to the site.</summary>
		public AuthorizationType AuthorizationType { get; set; }

		/// <summary>True when the user may not change the password.</summary>
		public bool CannotChangePassword { get; set; }

		/// <summary>True when the user must change the password at the next sign-in.</summary>
		public bool MustChangePassword { get; set; }

		/// <summary>The sign-in data.</summary>
		public AuthorizationInfo AuthorizationInfo { get; set; } = new AuthorizationInfo();
	}
}
