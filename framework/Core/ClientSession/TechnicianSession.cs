namespace BrariVan.Core.ClientSession
{
	using System.Globalization;
	using BrariVan.Core.Credential;

	/// <summary>The client session of the signed-in technician.</summary>
	public class TechnicianSession
	{
		/// <summary>
		/// A session for <paramref name="credentials"/>; <paramref name="encryptedPassword"/> is the
		/// technician's stored (encrypted) password. The culture is the current UI culture.
		/// </summary>
		public TechnicianSession(SessionIdentifier identifier, SecurityCredentials credentials, string encryptedPassword)
		{
			Identifier = identifier;
			ClientIdentifier = credentials.TechnicianId;
			ClientLoginName = credentials.PrincipalName;
			PrincipalName = credentials.PrincipalName;
			ClientPassword = encryptedPassword ?? string.Empty;
			UserCultureName = CultureInfo.CurrentUICulture.Name;
		}

		/// <summary>The session's identifier.</summary>
		public SessionIdentifier Identifier { get; private set; }

		/// <summary>The signed-in technician's id.</summary>
		public int ClientIdentifier { get; private set; }

		/// <summary>The technician's login name.</summary>
		public string ClientLoginName { get; private set; }

		/// <summary>The technician's password, encrypted as stored.</summary>
		public string ClientPassword { get; private set; }

		/// <summary>The principal name (login) the configuration of the technician is kept under.</summary>
		public string PrincipalName { get; private set; }

		/// <summary>The culture name of the session's user interface, e.g. "en-US".</summary>
		public string UserCultureName { get; set; }
	}
}
