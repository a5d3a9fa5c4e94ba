namespace BrariVan.Business.Administration
{
	using BrariVan.Core.Configuration;

	/// <summary>
	/// Whether and how e-mail addresses typed by technicians are checked.
	/// </summary>
	public class EmailAddressValidationConfiguration : ConfigurationSection
	{
		/// <summary>The name the section is stored under.</summary>
		public const string SectionName = "EmailAddressValidation";

		/// <summary>Reads the stored section.</summary>
		public EmailAddressValidationConfiguration() : base(new ConfigurationLocator(SectionName))
		{
		}

		/// <summary>Whether addresses are checked.</summary>
		public bool IsEnabled
		{
			get { return GetValue("IsEnabled", true); }
			set { SetValue("IsEnabled", value); }
		}

		/// <summary>The regular expression an address must match.</summary>
		public string ValidationPattern
		{
			get { return GetValue("ValidationPattern", @"^[^@\s]+@[^@\s]+\.[^@\s]+$"); }
			set { SetValue("ValidationPattern", value); }
		}
	}
}
