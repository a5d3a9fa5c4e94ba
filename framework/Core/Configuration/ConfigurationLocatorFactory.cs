namespace BrariVan.Core.Configuration
{
	/// <summary>
	/// Creates the locators of the configuration sections that are kept per technician.
	/// </summary>
	public static class ConfigurationLocatorFactory
	{
		/// <summary>Section name of the technician preferences.</summary>
		public const string TechnicianPreferencesSectionName = "TechnicianPreferences";

		/// <summary>Section name of the technician's language preference.</summary>
		public const string TechnicianLanguageSectionName = "TechnicianLanguage";

		/// <summary>The locator of the preferences section of the technician <paramref name="principalName"/>.</summary>
		public static ConfigurationLocator GetTechnicianPreferencesLocator(string principalName)
		{
			return new ConfigurationLocator(TechnicianPreferencesSectionName, principalName);
		}

		/// <summary>The locator of the language section of the technician <paramref name="principalName"/>.</summary>
		public static ConfigurationLocator GetTechnicianLanguageLocator(string principalName)
		{
			return new ConfigurationLocator(TechnicianLanguageSectionName, principalName);
		}
	}
}
