namespace BrariVan.Business.Cache
{
	using System;
	using System.Collections;
	using System.Collections.Generic;

	using BrariVan.Core.BOM;
	using BrariVan.Core.Credential;
	using BrariVan.Core.DataAccess;
	using Stubs.Database;

	/// <summary>
	/// The client's cache of lists that rarely change (departments, technicians, priorities, …):
	/// each list is read from the store once and kept until it is flagged for refresh, the cache
	/// is cleaned up, or the language changes.
	/// </summary>
	public class Cache : IDisposable
	{
		#region Fields

		private static readonly object _sync = new object();
		private static readonly Dictionary<CachedEntityType, IBOMCollection> _lists = new Dictionary<CachedEntityType, IBOMCollection>();
		private static readonly HashSet<CachedEntityType> _refresh = new HashSet<CachedEntityType>();
		private static string _cultureName;
		private static CacheConfigurationManager _configurationManager;

		private readonly SecurityCredentials _credentials;

		#endregion

		/// <summary>Creates the cache handle for <paramref name="credentials"/> (may be null).</summary>
		internal Cache(SecurityCredentials credentials)
		{
			_credentials = credentials;
		}

		/// <summary>The cache's configuration.</summary>
		public static CacheConfigurationManager ConfigurationManager
		{
			get { return _configurationManager ?? (_configurationManager = new CacheConfigurationManager()); }
		}

		/// <summary>
		/// The list <paramref name="entityType"/>, read with <paramref name="credentials"/> (else the
		/// handle's) when it is not cached or flagged for refresh.
		/// </summary>
		public IBOMCollection GetEntities(CachedEntityType entityType, SecurityCredentials credentials)
		{
			lock (_sync)
			{
				IBOMCollection list;
				if (_refresh.Remove(entityType) || !_lists.TryGetValue(entityType, out list))
					_lists[entityType] = list = Load(entityType, credentials ?? _credentials);
				// each caller gets a list of its own, so that sorting or removing items in one form leaves the others' lists alone
				IList copy = (IList)Activator.CreateInstance(entityType.CollectionType);
				foreach (object item in (IEnumerable)list)
					copy.Add(item);
				return (IBOMCollection)copy;
			}
		}

		/// <summary>Flags the list <paramref name="entityType"/> so the next read takes it from the store (or clears the flag).</summary>
		public void SetRefreshCacheFlag(CachedEntityType entityType, bool refresh)
		{
			lock (_sync)
			{
				if (refresh)
					_refresh.Add(entityType);
				else
					_refresh.Remove(entityType);
			}
		}

		/// <summary>Drops every list when they were read under another language than <paramref name="cultureName"/>.</summary>
		public void VerifyCacheLanguageSettings(string cultureName)
		{
			lock (_sync)
			{
				if (!string.Equals(_cultureName, cultureName, StringComparison.OrdinalIgnoreCase))
					_lists.Clear();
				_cultureName = cultureName;
			}
		}

		/// <summary>Drops every cached list.</summary>
		public void Cleanup()
		{
			lock (_sync)
			{
				_lists.Clear();
				_refresh.Clear();
			}
		}

		/// <summary>Releases the handle; the cached lists stay.</summary>
		public void Dispose()
		{
		}

		private static IBOMCollection Load(CachedEntityType entityType, SecurityCredentials credentials)
		{
			DBSession session = DBSession.OpenNew(credentials);
			try
			{
				using (session = session.Connect())
				{
					IList list = (IList)Activator.CreateInstance(entityType.CollectionType);
					foreach (Record record in session.Store.Select(EntityMap.Of(entityType.ElementType).Table, entityType.Filter))
					{
						object item = session.Get(entityType.ElementType, record.Id);
						if (item != null)
							list.Add(item);
					}
					return (IBOMCollection)list;
				}
			}
			finally
			{
				session.Close();
			}
		}
	}
}
