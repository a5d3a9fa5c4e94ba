namespace BrariVan.Core.Credential
{
	using System;

	/// <summary>
	/// Who is calling: the signed-in technician, handed to every service and data session so they
	/// can answer for that technician.
	/// </summary>
	[Serializable]
	public class SecurityCredentials
	{
		/// <summary>Credentials of the technician with id <paramref name="technicianId"/>, with a new token.</summary>
		public SecurityCredentials(int technicianId, string principalName, string fullName)
		{
			TechnicianId = technicianId;
			PrincipalName = principalName ?? string.Empty;
			FullName = fullName ?? string.Empty;
			Token = Guid.NewGuid().ToString("N");
		}

		/// <summary>The technician's id.</summary>
		public int TechnicianId { get; private set; }

		/// <summary>The technician's login name.</summary>
		public string PrincipalName { get; private set; }

		/// <summary>The technician's full name.</summary>
		public string FullName { get; private set; }

		/// <summary>The token of this sign-in, unique per credentials object.</summary>
		public string Token { get; private set; }

		/// <summary>The login name.</summary>
		public override string ToString()
		{
			return PrincipalName;
		}
	}
}
