namespace BrariVan.Business.Administration
{
	using BrariVan.Core.Configuration;

	/// <summary>
	/// The database account the legacy (web) components use.
	/// </summary>
	public class LegacyConfiguration : ConfigurationSection
	{
		/// <summary>The name the section is stored under.</summary>
		public const string SectionName = "Legacy";

		/// <summary>Reads the stored section.</summary>
		public LegacyConfiguration() : base(new ConfigurationLocator(SectionName))
		{
		}

		/// <summary>The database user name.</summary>
		public string DBUser
		{
			get { return GetValue("DBUser", ""); }
			set { SetValue("DBUser", value); }
		}

		/// <summary>The database password (encrypted).</summary>
		public string DBPassword
		{
			get { return GetValue("DBPassword", ""); }
			set { SetValue("DBPassword", value); }
		}
	}
}
