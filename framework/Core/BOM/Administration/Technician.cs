namespace BrariVan.Core.BOM.Administration
{
	using BrariVan.Core.BOM.TSO;
	using BrariVan.Core.DataAccess;

	/// <summary>A technician: a person who signs in to the technician client and works on requests.</summary>
	public class Technician : EditableObject
	{
		/// <summary>The technician's name.</summary>
		public string Name { get; set; }

		/// <summary>The name the technician signs in with.</summary>
		public string Login { get; set; }

		/// <summary>The sign-in password (standard authentication).</summary>
		public string Password { get; set; }

		/// <summary>How the technician signs in: with the password or as a Windows domain user.</summary>
		public AuthorizationType AuthorizationType { get; set; }

		/// <summary>The Windows domain user (DOMAIN\name) for Windows authentication.</summary>
		public string DomainUser { get; set; }

		/// <summary>The Windows security identifier of the domain user.</summary>
		public string SecurityIdentifier { get; set; }

		/// <summary>The job title.</summary>
		public string Title { get; set; }

		/// <summary>Free comments.</summary>
		public string Comments { get; set; }

		/// <summary>The hourly rate.</summary>
		public decimal Rate { get; set; }

		/// <summary>The e-mail address.</summary>
		public EmailContact Email { get; set; } = new EmailContact();

		/// <summary>The telephone number.</summary>
		public PhoneContact Phone { get; set; } = new PhoneContact();

		/// <summary>Where text messages are sent.</summary>
		public TextMessageContact TextMessage { get; set; } = new TextMessageContact();

		/// <summary>The department.</summary>
		public DepartmentInfo Department { get; set; }

		/// <summary>The department number.</summary>
		public DepartmentNumberInfo DepartmentNum { get; set; }

		/// <summary>The licence type the technician uses.</summary>
		public LicenseTypeInfo LicenseType { get; set; }

		/// <summary>The security policy (role) the technician is assigned to.</summary>
		public Policy Policy { get; set; }

		/// <summary>The client sessions the technician has open (read from the sessions' records).</summary>
		[ReferencedBy("TechnicianId")]
		public UserSessionInfoCollection UserSessions { get; set; } = new UserSessionInfoCollection();
	}
}
