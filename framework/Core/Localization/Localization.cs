namespace BrariVan.Core.Localization
{
	/// <summary>
	/// The localisation service: the default localizer, the supported languages (English: the
	/// metadata file holds English texts) and the language configuration.
	/// </summary>
	public static class Localization
	{
		#region Fields

		/// <summary>The translation id of English.</summary>
		public const int EnglishTranslatId = 1;

		private static readonly Localizer _defaultLocalizer = new Localizer();
		private static readonly LanguageDetailCollection _supportedLanguages = CreateSupportedLanguages();
		private static readonly LocalizationConfigurationManager _configurationManager = new LocalizationConfigurationManager();

		#endregion

		/// <summary>The localizer of the product's own texts.</summary>
		public static Localizer GetDefaultLocalizer()
		{
			return _defaultLocalizer;
		}

		/// <summary>
		/// The languages the product supports, one shared instance each, so a configuration that
		/// names a language hands out the same object as these lists.
		/// </summary>
		public static LanguageDetailCollection SupportedLanguages
		{
			get { return _supportedLanguages; }
		}

		/// <summary>The language of a new installation, English.</summary>
		public static LanguageDetail DefaultLanguage
		{
			get { return _supportedLanguages.Find(EnglishTranslatId); }
		}

		/// <summary>Reads the system's and the technicians' language configuration.</summary>
		public static LocalizationConfigurationManager ConfigurationManager
		{
			get { return _configurationManager; }
		}

		private static LanguageDetailCollection CreateSupportedLanguages()
		{
			LanguageDetailCollection languages = new LanguageDetailCollection();
			languages.Add(new LanguageDetail(EnglishTranslatId, "en-US", "English"));
			// The other languages the product ships (texts not in the data file fall back to English).
			languages.Add(new LanguageDetail(2, "de-DE", "Deutsch"));
			languages.Add(new LanguageDetail(3, "fr-FR", "Français"));
			languages.Add(new LanguageDetail(4, "es-ES", "Español"));
			languages.Add(new LanguageDetail(5, "pt-BR", "Português"));
			return languages;
		}
	}
}
