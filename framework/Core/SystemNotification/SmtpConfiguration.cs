namespace BrariVan.Core.SystemNotification
{
	using BrariVan.Core.Configuration;

	/// <summary>
	/// The SMTP server the product's e-mail is sent through.
	/// </summary>
	public class SmtpConfiguration : ConfigurationSection
	{
		/// <summary>The name the section is stored under.</summary>
		public const string SectionName = "Smtp";

		/// <summary>Reads the stored section.</summary>
		public SmtpConfiguration() : base(new ConfigurationLocator(SectionName))
		{
		}

		/// <summary>The server's host name.</summary>
		public string HostName
		{
			get { return GetValue("HostName", string.Empty); }
			set { SetValue("HostName", value); }
		}

		/// <summary>The server's port.</summary>
		public int PortNumber
		{
			get { return GetValue("PortNumber", 25); }
			set { SetValue("PortNumber", value); }
		}

		/// <summary>Whether the connection is encrypted.</summary>
		public bool EnableSsl
		{
			get { return GetValue("EnableSsl", false); }
			set { SetValue("EnableSsl", value); }
		}

		/// <summary>Whether the server needs a user name and password.</summary>
		public bool Authenticate
		{
			get { return GetValue("Authenticate", false); }
			set { SetValue("Authenticate", value); }
		}

		/// <summary>The user name to sign in with.</summary>
		public string UserName
		{
			get { return GetValue("UserName", string.Empty); }
			set { SetValue("UserName", value); }
		}

		/// <summary>The password to sign in with.</summary>
		public string Password
		{
			get { return GetValue("Password", string.Empty); }
			set { SetValue("Password", value); }
		}
	}
}
