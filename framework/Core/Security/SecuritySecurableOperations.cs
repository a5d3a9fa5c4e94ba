namespace BrariVan.Core.Security
{
	/// <summary>The securable operations of the security component.</summary>
	public class SecuritySecurableOperations : ComponentSecurableOperations
	{
		/// <summary>The security domain of the operations.</summary>
		public const string SecurityDomain = "BrariVan.Core.Security";

		/// <summary>Administration of the product: a role allowed this operation is an administrator role and may do everything.</summary>
		public static readonly SecurableOperation Administrator = CreateOperation(SecurityDomain, "Administrator", "Administrator");

		private static readonly SecuritySecurableOperations _instance = new SecuritySecurableOperations();

		/// <summary>Adds the operations.</summary>
		protected SecuritySecurableOperations()
		{
			AddOperation(Administrator);
		}

		/// <summary>The shared instance.</summary>
		public static SecuritySecurableOperations Instance
		{
			get { return _instance; }
		}
	}
}
