namespace BrariVan.Business.Cache
{
	using BrariVan.Core.Credential;

	/// <summary>
	/// Creates handles to the client cache.
	/// </summary>
	public static class CacheFactory
	{
		/// <summary>A cache handle for <paramref name="credentials"/> (may be null); dispose it after use.</summary>
		public static Cache GetInstance(SecurityCredentials credentials)
		{
			return new Cache(credentials);
		}
	}
}
