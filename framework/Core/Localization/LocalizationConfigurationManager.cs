namespace BrariVan.Core.Localization
{
	using BrariVan.Core.Configuration;

	/// <summary>Reads the language configuration sections.</summary>
	public class LocalizationConfigurationManager
	{
		internal LocalizationConfigurationManager()
		{
		}

		/// <summary>The system's language configuration: the supported languages and the default one.</summary>
		public SystemLanguageConfiguration SystemLanguageConfiguration
		{
			get { return new SystemLanguageConfiguration(); }
		}

		/// <summary>The language configuration of the technician <paramref name="principalName"/>.</summary>
		public TechnicianLanguageConfiguration GetTechnicianLanguageConfiguration(string principalName)
		{
			return new TechnicianLanguageConfiguration(principalName);
		}
	}
}
