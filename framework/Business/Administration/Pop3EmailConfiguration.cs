namespace BrariVan.Business.Administration
{
	using BrariVan.Core.Configuration;

	/// <summary>
	/// The e-mail monitor's mail settings; its outgoing mail uses the SMTP server kept here.
	/// </summary>
	public class Pop3EmailConfiguration : ConfigurationSection
	{
		/// <summary>The name the section is stored under.</summary>
		public const string SectionName = "Pop3Email";

		/// <summary>Reads the stored section.</summary>
		public Pop3EmailConfiguration() : base(new ConfigurationLocator(SectionName))
		{
		}

		/// <summary>The SMTP server the monitor sends through.</summary>
		public string SmtpServer
		{
			get { return GetValue("SmtpServer", ""); }
			set { SetValue("SmtpServer", value); }
		}

		/// <summary>The SMTP server's port.</summary>
		public int SmtpPort
		{
			get { return GetValue("SmtpPort", 25); }
			set { SetValue("SmtpPort", value); }
		}
	}
}
