namespace BrariVan.Core.BOM.Administration.security
{
	/// <summary>The security policies every database holds from its creation; they can't be deleted.</summary>
	public static class BuiltInPolicies
	{
		/// <summary>The id of the default policy, the one new technicians get.</summary>
		public const int DefaultPolicyId = 1;

		/// <summary>The id of the administrators' policy.</summary>
		public const int AdministratorPolicyId = 2;

		/// <summary>True for the id of a built-in policy.</summary>
		public static bool IsBuiltIn(int policyId)
		{
			return policyId == DefaultPolicyId || policyId == AdministratorPolicyId;
		}
	}
}
