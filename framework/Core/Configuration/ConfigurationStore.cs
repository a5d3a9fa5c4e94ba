namespace BrariVan.Core.Configuration
{
	using System.Collections.Generic;
	using Stubs.Database;

	/// <summary>
	/// Keeps configuration sections in the store (table "Configuration": one record per section with
	/// its key and its XML) behind a client cache; resetting a cache entry makes the next read go to
	/// the store again.
	/// </summary>
	internal static class ConfigurationStore
	{
		#region Fields

		internal const string TableName = "Configuration";
		private const string KeyField = "SectionKey";
		private const string XmlField = "Xml";

		private static readonly object _sync = new object();
		private static readonly Dictionary<string, string> _clientCache = new Dictionary<string, string>();
		private static ObjectStore _cachedStore;

		#endregion

		/// <summary>The XML of the section stored under <paramref name="key"/>, or null when none was saved.</summary>
		public static string Read(string key)
		{
			lock (_sync)
			{
				ObjectStore store = CurrentStore();
				string xml;
				if (_clientCache.TryGetValue(key, out xml))
					return xml;
				Record record = Find(store, key);
				xml = record == null ? null : record.GetValue<string>(XmlField);
				_clientCache[key] = xml;
				return xml;
			}
		}

		/// <summary>Stores the XML of the section <paramref name="key"/>.</summary>
		public static void Write(string key, string xml)
		{
			lock (_sync)
			{
				ObjectStore store = CurrentStore();
				Record record = Find(store, key) ?? new Record();
				record[KeyField] = key;
				record[XmlField] = xml;
				store.Save(TableName, record);
				_clientCache[key] = xml;
			}
		}

		/// <summary>Drops the cached copy of the section <paramref name="key"/>.</summary>
		public static void Reset(string key)
		{
			lock (_sync)
				_clientCache.Remove(key);
		}

		/// <summary>Drops every cached section.</summary>
		public static void ResetAll()
		{
			lock (_sync)
				_clientCache.Clear();
		}

		private static ObjectStore CurrentStore()
		{
			ObjectStore store = ObjectStore.Current;
			if (!ReferenceEquals(store, _cachedStore))
			{
				_clientCache.Clear();
				_cachedStore = store;
			}
			return store;
		}

		private static Record Find(ObjectStore store, string key)
		{
			List<Record> found = store.Select(TableName, r => string.Equals(r.GetValue<string>(KeyField), key, System.StringComparison.OrdinalIgnoreCase));
			return found.Count == 0 ? null : found[0];
		}
	}
}
