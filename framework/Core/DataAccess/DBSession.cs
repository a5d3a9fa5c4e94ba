// Generic API for the services (BrariVan.Business.*) and the framework:
//   DBSession s = DBSession.OpenNew(credentials);      a unit of work on ObjectStore.Current (Stubs.Database)
//   using (s = s.Connect()) { ... } finally s.Close(); Connect returns the session; Dispose only disconnects.
//   s.Save(obj)           queues an insert/update of a business object (any class with an int Id property);
//                         a new object (Id 0) gets its id at once; referenced new objects (not info objects) are
//                         saved too. Get/Find in the same session see queued objects.
//   s.Delete(obj) / s.Delete<T>(id)  queues a delete.
//   s.SaveChanges()       writes the queued changes to the store (CommitTransaction and Close write them too).
//   s.Get<T>(id)          the object, or null; one instance per id and type within a session.
//   s.Find<T>(predicate)  every stored object of T's table that matches (null predicate: all), by id.
//   s.FindOne<T>(predicate) the single match; ObjectNotFoundException / MultipleObjectsFoundException otherwise.
//   s.BeginTransaction/CommitTransaction/RollbackTransaction: rollback drops queued changes and restores the store.
//   s.GetView(name)       a grid view or table ("TIUSER", "vStaff$Session", "DEPT", ...) as a DataTable, see StoreViews.
//   DBSession.EvictFromProviderCache(type, id): drops a cached info object, so it is read again (cached info
//                         objects are also read again whenever their table changed in the store).
// Mapping (EntityMap): the table is the class name without "XPO" and "Info" (or [StoredIn("Table")]); public
// properties of simple types (string, numbers, bool, DateTime, Guid, enums as int, byte[], nullables) are fields of
// the same name ([StoredIn("Field")] renames; read-only ones are written for the grid views, not read); a property
// whose type has an int Id (another business object) is the field "<Name>Id"; a list of such objects or of ints is a
// comma-separated id list; a BrariVan class without Id (contact, settings) is kept in its owner's record as fields
// "<Name>.<Field>"; [NotStored] excludes a property; a list marked [ReferencedBy("Field")] is read from the element
// records whose Field holds the owner's id. Info objects (InfoObject) read the table of their entity and are kept in
// the provider cache until that table changes.
namespace BrariVan.Core.DataAccess
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Linq;
	using BrariVan.Core.BOM;
	using BrariVan.Core.Credential;
	using BrariVan.Core.DataAccess.Dictionary;
	using Stubs.Database;

	/// <summary>A session with the product database: reads business objects and writes their changes.</summary>
	public sealed class DBSession : IDisposable
	{
		#region Fields

		private static readonly Dictionary<string, Tuple<object, ObjectStore, long>> _providerCache = new Dictionary<string, Tuple<object, ObjectStore, long>>(StringComparer.OrdinalIgnoreCase);
		private readonly Dictionary<string, object> _identityMap = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
		private readonly Dictionary<string, object> _pendingSaves = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
		private readonly Dictionary<string, KeyValuePair<string, int>> _pendingDeletes = new Dictionary<string, KeyValuePair<string, int>>(StringComparer.OrdinalIgnoreCase);
		private readonly ObjectStore _store;
		private bool _inTransaction;

		#endregion

		private DBSession(SecurityCredentials credentials, ObjectStore store)
		{
			Credentials = credentials;
			_store = store;
			IsOpen = true;
		}

		#region Open, connect, close

		/// <summary>Opens a new session for <paramref name="credentials"/> on the current store.</summary>
		public static DBSession OpenNew(SecurityCredentials credentials)
		{
			return new DBSession(credentials, ObjectStore.Current);
		}

		/// <summary>The credentials the session was opened with.</summary>
		public SecurityCredentials Credentials { get; private set; }

		/// <summary>True until <see cref="Close"/>.</summary>
		public bool IsOpen { get; private set; }

		/// <summary>True between <see cref="Connect"/> and <see cref="Dispose"/>.</summary>
		public bool IsConnected { get; private set; }

		/// <summary>The store the session reads and writes.</summary>
		public ObjectStore Store
		{
			get { return _store; }
		}

		/// <summary>Connects the session; disposing the returned session disconnects it.</summary>
		public DBSession Connect()
		{
			CheckOpen();
			IsConnected = true;
			return this;
		}

		/// <summary>Disconnects the session; it stays open.</summary>
		public void Dispose()
		{
			IsConnected = false;
		}

		/// <summary>Writes what is still queued (an open transaction is rolled back) and closes the session.</summary>
		public void Close()
		{
			if (!IsOpen)
				return;
			if (_inTransaction)
				RollbackTransaction();
			else
				SaveChanges();
			IsConnected = false;
			IsOpen = false;
			_identityMap.Clear();
		}

		#endregion

		#region Transactions

		/// <summary>Begins a transaction: what is written until the commit can be rolled back.</summary>
		public void BeginTransaction()
		{
			CheckOpen();
			if (_inTransaction)
				throw new InvalidOperationException("A transaction is already open in this session.");
			_store.BeginTransaction();
			_inTransaction = true;
		}

		/// <summary>Writes the queued changes and commits the transaction.</summary>
		public void CommitTransaction()
		{
			CheckTransaction();
			SaveChanges();
			_inTransaction = false;
			_store.CommitTransaction();
		}

		/// <summary>Drops the queued changes and restores the stored records as they were at the begin.</summary>
		public void RollbackTransaction()
		{
			CheckTransaction();
			_pendingSaves.Clear();
			_pendingDeletes.Clear();
			_identityMap.Clear();
			_inTransaction = false;
			_store.RollbackTransaction();
		}

		/// <summary>True inside Begin/Commit or RollbackTransaction.</summary>
		public bool InTransaction
		{
			get { return _inTransaction; }
		}

		#endregion

		#region Writing

		/// <summary>Queues an insert or update of <paramref name="obj"/> (and of new objects it references); a new object gets its id now.</summary>
		public void Save(object obj)
		{
			CheckOpen();
			EntityMap map = EntityMap.Of(obj.GetType());
			if (map.GetId(obj) <= 0)
				map.SetId(obj, _store.ReserveId(map.Table));
			string key = Key(map.Table, map.GetId(obj));
			if (_pendingSaves.ContainsKey(key) && ReferenceEquals(_pendingSaves[key], obj))
				return;
			_pendingDeletes.Remove(key);
			_pendingSaves[key] = obj;
			_identityMap[Key(obj.GetType().FullName, map.GetId(obj))] = obj;
			foreach (object referenced in map.GetReferences(obj))
				if (!(referenced is InfoObject) && EntityMap.Of(referenced.GetType()).GetId(referenced) <= 0)
					Save(referenced);
		}

		/// <summary>Queues the delete of <paramref name="obj"/>.</summary>
		public void Delete(object obj)
		{
			CheckOpen();
			EntityMap map = EntityMap.Of(obj.GetType());
			int id = map.GetId(obj);
			if (id <= 0)
				return;
			string key = Key(map.Table, id);
			_pendingSaves.Remove(key);
			_pendingDeletes[key] = new KeyValuePair<string, int>(map.Table, id);
			_identityMap.Remove(Key(obj.GetType().FullName, id));
		}

		/// <summary>Queues the delete of the stored <typeparamref name="T"/> with <paramref name="id"/>; false if there is none.</summary>
		public bool Delete<T>(int id) where T : class
		{
			T obj = Get<T>(id);
			if (obj == null)
				return false;
			Delete(obj);
			return true;
		}

		/// <summary>Writes the queued inserts, updates and deletes to the store; when that fails, nothing of them is written (outside a transaction) and the queue is dropped.</summary>
		/// <exception cref="ProviderException">The changes could not be written.</exception>
		public void SaveChanges()
		{
			CheckOpen();
			if (_pendingSaves.Count == 0 && _pendingDeletes.Count == 0)
				return;
			bool own = !_inTransaction;
			if (own)
				_store.BeginTransaction();
			try
			{
				foreach (object obj in _pendingSaves.Values.ToList())
				{
					EntityMap map = EntityMap.Of(obj.GetType());
					int id = map.GetId(obj);
					Record record = _store.Get(map.Table, id) ?? new Record { Id = id };
					map.Write(obj, record);
					_store.Update(map.Table, record);
					Evict(map.Table, id);
				}
				foreach (KeyValuePair<string, int> delete in _pendingDeletes.Values)
				{
					_store.Delete(delete.Key, delete.Value);
					Evict(delete.Key, delete.Value);
				}
				if (own)
					_store.CommitTransaction();
			}
			catch (Exception exception)
			{
				if (own)
					_store.RollbackTransaction();
				_pendingSaves.Clear();
				_pendingDeletes.Clear();
				throw new ProviderException("The changes could not be written to the database.", exception);
			}
			_pendingSaves.Clear();
			_pendingDeletes.Clear();
		}

		#endregion

		#region Reading

		/// <summary>The <typeparamref name="T"/> with <paramref name="id"/>, or null.</summary>
		public T Get<T>(int id) where T : class
		{
			return (T)Get(typeof(T), id);
		}

		/// <summary>The object of <paramref name="type"/> with <paramref name="id"/>, or null.</summary>
		public object Get(Type type, int id)
		{
			CheckOpen();
			if (id <= 0)
				return null;
			EntityMap map = EntityMap.Of(type);
			if (_pendingDeletes.ContainsKey(Key(map.Table, id)))
				return null;
			object obj;
			if (_identityMap.TryGetValue(Key(type.FullName, id), out obj))
				return obj;
			Tuple<object, ObjectStore, long> cached;
			if (map.IsCached)
				lock (_providerCache)
					if (_providerCache.TryGetValue(CacheKey(map.Table, type, id), out cached) && cached.Item2 == _store && cached.Item3 == _store.GetVersion(map.Table))
						return cached.Item1;
			object pending;
			if (_pendingSaves.TryGetValue(Key(map.Table, id), out pending))
			{
				Record written = new Record { Id = id };
				EntityMap.Of(pending.GetType()).Write(pending, written);
				return Materialize(map, written, false);
			}
			Record record = _store.Get(map.Table, id);
			return record == null ? null : Materialize(map, record, map.IsCached);
		}

		/// <summary>The stored <typeparamref name="T"/> objects that match <paramref name="predicate"/> (all when null), by id.</summary>
		public List<T> Find<T>(Func<T, bool> predicate = null) where T : class
		{
			CheckOpen();
			EntityMap map = EntityMap.Of(typeof(T));
			SortedSet<int> ids = new SortedSet<int>(_store.Select(map.Table).Select(r => r.Id));
			foreach (object pending in _pendingSaves.Values)
			{
				EntityMap pendingMap = EntityMap.Of(pending.GetType());
				if (string.Equals(pendingMap.Table, map.Table, StringComparison.OrdinalIgnoreCase))
					ids.Add(pendingMap.GetId(pending));
			}
			SortedDictionary<int, T> found = new SortedDictionary<int, T>();
			foreach (int id in ids)
				if (!_pendingDeletes.ContainsKey(Key(map.Table, id)))
					found[id] = Get<T>(id);
			return found.Values.Where(o => o != null && (predicate == null || predicate(o))).ToList();
		}

		/// <summary>The ids of the stored records of <paramref name="type"/>'s table that match <paramref name="predicate"/>.</summary>
		internal IEnumerable<int> Find(Type type, Func<Record, bool> predicate)
		{
			string table = EntityMap.Of(type).Table;
			return _store.Select(table, predicate).Select(r => r.Id).Where(id => !_pendingDeletes.ContainsKey(Key(table, id))).ToList();
		}

		/// <summary>The one stored <typeparamref name="T"/> that matches <paramref name="predicate"/>.</summary>
		/// <exception cref="ObjectNotFoundException">None matches.</exception>
		/// <exception cref="MultipleObjectsFoundException">More than one matches.</exception>
		public T FindOne<T>(Func<T, bool> predicate) where T : class
		{
			List<T> found = Find(predicate);
			if (found.Count == 0)
				throw new ObjectNotFoundException(typeof(T).Name + " not found.");
			if (found.Count > 1)
				throw new MultipleObjectsFoundException(found.Count + " " + typeof(T).Name + " objects found where one was expected.");
			return found[0];
		}

		/// <summary>The rows of a grid view or table (see <see cref="StoreViews"/>).</summary>
		public DataTable GetView(string viewName)
		{
			CheckOpen();
			return StoreViews.GetView(_store, viewName);
		}

		private object Materialize(EntityMap map, Record record, bool cache)
		{
			object obj = map.Create();
			map.SetId(obj, record.Id);
			_identityMap[Key(map.Type.FullName, record.Id)] = obj;
			map.Read(record, obj, this);
			if (cache)
				lock (_providerCache)
					_providerCache[CacheKey(map.Table, map.Type, record.Id)] = Tuple.Create(obj, _store, _store.GetVersion(map.Table));
			return obj;
		}

		#endregion

		#region Provider cache

		/// <summary>Drops the cached info object of <paramref name="type"/> with <paramref name="id"/>, so the next read takes it from the store.</summary>
		public static void EvictFromProviderCache(Type type, int id)
		{
			lock (_providerCache)
				_providerCache.Remove(CacheKey(EntityMap.Of(type).Table, type, id));
		}

		private static void Evict(string table, int id)
		{
			string prefix = table + "|" + id + "|";
			lock (_providerCache)
				foreach (string key in _providerCache.Keys.Where(k => k.StartsWith(prefix, StringComparison.OrdinalIgnoreCase)).ToList())
					_providerCache.Remove(key);
		}

		private static string CacheKey(string table, Type type, int id)
		{
			return table + "|" + id + "|" + type.FullName;
		}

		#endregion

		private static string Key(string name, int id)
		{
			return name + "|" + id;
		}

		private void CheckOpen()
		{
			if (!IsOpen)
				throw new InvalidOperationException("The database session is closed.");
		}

		private void CheckTransaction()
		{
			CheckOpen();
			if (!_inTransaction)
				throw new InvalidOperationException("No transaction is open in this session.");
		}
	}
}
