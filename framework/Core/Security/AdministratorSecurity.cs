namespace BrariVan.Core.Security
{
	using BrariVan.Core.BOM.Administration;
	using BrariVan.Core.DataAccess;

	/// <summary>Security questions of the administration of roles and policies.</summary>
	public static class AdministratorSecurity
	{
		/// <summary>The stored security role of <paramref name="policy"/>, with its permissions and technicians.</summary>
		public static SecurityRole GetRoleForPolicy(Policy policy)
		{
			DBSession session = DBSession.OpenNew(null);
			try
			{
				using (session.Connect())
					return SecurityRoleStore.Load(session, policy);
			}
			finally
			{
				session.Close();
			}
		}
	}
}
