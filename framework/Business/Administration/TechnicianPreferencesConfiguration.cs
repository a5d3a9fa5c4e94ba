namespace BrariVan.Business.Administration
{
	using BrariVan.Core.Configuration;

	/// <summary>
	/// A technician's own preferences, kept per technician.
	/// </summary>
	public class TechnicianPreferencesConfiguration : ConfigurationSection
	{
		/// <summary>The name the section is stored under.</summary>
		public const string SectionName = "TechnicianPreferences";

		/// <summary>Reads the stored preferences of <paramref name="principalName"/>.</summary>
		public TechnicianPreferencesConfiguration(string principalName) : base(new ConfigurationLocator(SectionName, principalName))
		{
		}

		/// <summary>Whether the Getting Started window opens at start-up.</summary>
		public bool ShowGettingStartedWindow
		{
			get { return GetValue("ShowGettingStartedWindow", true); }
			set { SetValue("ShowGettingStartedWindow", value); }
		}

		/// <summary>The module shown at start-up (its name), or null for the default.</summary>
		public string StartupModuleName
		{
			get { return GetValue<string>("StartupModuleName", null); }
			set { SetValue("StartupModuleName", value); }
		}

		/// <summary>Whether the home page refreshes itself.</summary>
		public bool AutoRefreshHomePage
		{
			get { return GetValue("AutoRefreshHomePage", false); }
			set { SetValue("AutoRefreshHomePage", value); }
		}

		/// <summary>The home page's refresh interval in minutes.</summary>
		public int AutoRefreshHomePageInterval
		{
			get { return GetValue("AutoRefreshHomePageInterval", 5); }
			set { SetValue("AutoRefreshHomePageInterval", value); }
		}
	}
}
