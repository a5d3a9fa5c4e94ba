namespace BrariVan.Business.Cache
{
	/// <summary>
	/// The configuration sections of the client cache.
	/// </summary>
	public class CacheConfigurationManager
	{
		/// <summary>The cache's general settings, read from the store on each access.</summary>
		public CacheGeneralConfiguration General
		{
			get { return new CacheGeneralConfiguration(); }
		}
	}
}
