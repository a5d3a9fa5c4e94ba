namespace BrariVan.Core.Configuration
{
	using BrariVan.Core.Localization;

	/// <summary>
	/// The language a technician works in, kept per technician.
	/// </summary>
	public class TechnicianLanguageConfiguration : ConfigurationSection
	{
		/// <summary>Reads the stored language of the technician <paramref name="principalName"/>.</summary>
		public TechnicianLanguageConfiguration(string principalName)
			: base(ConfigurationLocatorFactory.GetTechnicianLanguageLocator(principalName))
		{
		}

		/// <summary>The technician's language (a shared supported-language instance); the system language when none was saved.</summary>
		public LanguageDetail LanguagePreference
		{
			get
			{
				SystemLanguageConfiguration system = new SystemLanguageConfiguration();
				string cultureName = GetStringParameterValue("CultureName", true);
				return (cultureName == null ? null : system.SupportedLanguages.Find(cultureName)) ?? system.SystemLanguage;
			}
			set { SetParameterValue("CultureName", value == null ? null : value.CultureName); }
		}
	}
}
