namespace BrariVan.Business.Cache
{
	using BrariVan.Core.Configuration;

	/// <summary>
	/// The client cache's general settings.
	/// </summary>
	public class CacheGeneralConfiguration : ConfigurationSection
	{
		/// <summary>The name the section is stored under.</summary>
		public const string SectionName = "CacheGeneral";

		/// <summary>Reads the stored section.</summary>
		public CacheGeneralConfiguration() : base(new ConfigurationLocator(SectionName))
		{
		}

		/// <summary>Whether cached lists are kept in step with the server (and its language).</summary>
		public bool EnableDataSynchronization
		{
			get { return GetValue("EnableDataSynchronization", true); }
			set { SetValue("EnableDataSynchronization", value); }
		}
	}
}
