namespace BrariVan.Core.Security
{
	using BrariVan.Core.Credential;
	using BrariVan.Core.DataAccess;

	/// <summary>
	/// Whom authorization is decided for: the technician the credentials name. His security role
	/// (the role of his policy) is read from the database at each question, so a changed role or
	/// policy counts at once.
	/// </summary>
	public class AuthorizationContext
	{
		/// <summary>The context of <paramref name="credentials"/>.</summary>
		public AuthorizationContext(SecurityCredentials credentials)
		{
			Credentials = credentials;
		}

		/// <summary>The credentials.</summary>
		public SecurityCredentials Credentials { get; private set; }

		/// <summary>The technician's current security role, or null when he has none.</summary>
		public SecurityRole GetRole()
		{
			if (Credentials == null)
				return null;
			DBSession session = DBSession.OpenNew(Credentials);
			try
			{
				using (session.Connect())
					return SecurityRoleStore.LoadForTechnician(session, Credentials.TechnicianId);
			}
			finally
			{
				session.Close();
			}
		}
	}
}
