namespace BrariVan.Business.Administration
{
	using BrariVan.Core.Security;

	/// <summary>
	/// The securable operations of the administration domain; add-ins derive from it to add theirs
	/// to the same domain.
	/// </summary>
	public class AdministrationSecurableOperations : ComponentSecurableOperations
	{
		/// <summary>The security domain of the administration operations.</summary>
		public const string SecurityDomain = "BrariVan.Business.Administration";

		/// <summary>
		/// Administering security (roles, licences): the administrator operation, which only an
		/// administrator's role allows.
		/// </summary>
		public static readonly SecurableOperation AdministratorSecurity = SecuritySecurableOperations.Administrator;

		/// <summary>Creates the (empty) operation set; derived classes add their operations.</summary>
		protected AdministrationSecurableOperations()
		{
		}
	}
}
