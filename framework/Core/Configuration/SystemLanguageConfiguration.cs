namespace BrariVan.Core.Configuration
{
	using BrariVan.Core.Localization;
	using Languages = global::BrariVan.Core.Localization.Localization;

	/// <summary>
	/// The languages of the system: the supported ones and the system's default language.
	/// </summary>
	public class SystemLanguageConfiguration : ConfigurationSection
	{
		/// <summary>The name the section is stored under.</summary>
		public const string SectionName = "SystemLanguage";

		/// <summary>Reads the stored section.</summary>
		public SystemLanguageConfiguration() : base(new ConfigurationLocator(SectionName))
		{
		}

		/// <summary>The supported languages (shared instances).</summary>
		public LanguageDetailCollection SupportedLanguages
		{
			get { return Languages.SupportedLanguages; }
		}

		/// <summary>The system's default language; English unless another supported one was saved.</summary>
		public LanguageDetail SystemLanguage
		{
			get
			{
				string cultureName = GetStringParameterValue("CultureName", true);
				return (cultureName == null ? null : SupportedLanguages.Find(cultureName)) ?? Languages.DefaultLanguage;
			}
			set { SetParameterValue("CultureName", value == null ? null : value.CultureName); }
		}
	}
}
