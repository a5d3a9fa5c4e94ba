// Stands in for the product's SQL Server database, which can't be had here: a small object store of
// tables of records keyed by int id, kept in one XML file so that what is saved survives a restart.
//
// API (namespace Stubs.Database; framework code normally reaches it through BrariVan.Core.DataAccess.DBSession):
//   ObjectStore.Current            the store of the running program; opened on first use from the file named by
//                                  appSettings key "DatabaseFile" of the exe's config (relative to the exe's folder;
//                                  default "BrariVan.Database.xml"). Settable.
//   ObjectStore.Open(path)         opens (or creates and seeds with InitialData) the store in that file, makes it Current.
//   Record                         case-insensitive field name -> value (string, int, long, bool, DateTime, decimal,
//                                  double, Guid, TimeSpan, byte[]; null = absent); Record.Id is the key (0 = new).
//   Get(table, id)                 a copy of the record, or null.
//   Select(table[, predicate])     copies of the matching records, by id.
//   Insert(table, record)          gives the record the next id of the table (unless it has one), returns the id.
//   ReserveId(table)               takes the next id of the table for a record inserted later.
//   Update(table, record)          replaces the stored record with that id (inserts it if absent).
//   Save(table, record)            Insert when record.Id == 0, else Update; returns the id.
//   Delete(table, id)              true if a record was removed.
//   GetDataTable(table[, pred])    the records as a DataTable (column "Id" plus one column per field).
//   TableNames                     the tables that hold records.
//   GetVersion(table)              a number that changes (never repeating) whenever a record of the table changes.
//   BeginTransaction/CommitTransaction/RollbackTransaction, InTransaction: one store-wide transaction, nestable;
//                                  a rollback (at any depth) restores every table as it was at the outermost begin
//                                  and ends the transaction; nothing is written to the file until the outermost
//                                  commit. Outside a transaction each change is written at once.
//   Flush()                        writes the file.
// Tables are created on first insert. Reads and writes are thread-safe.
namespace Stubs.Database
{
	using System;
	using System.Collections.Generic;
	using System.Configuration;
	using System.Data;
	using System.Globalization;
	using System.IO;
	using System.Linq;
	using System.Xml;

	/// <summary>A file-backed store of tables of records keyed by int id.</summary>
	public sealed class ObjectStore
	{
		#region Fields

		private static readonly object _staticSync = new object();
		private static ObjectStore _current;

		private readonly object _sync = new object();
		private Dictionary<string, Table> _tables = new Dictionary<string, Table>(StringComparer.OrdinalIgnoreCase);
		private Dictionary<string, Table> _snapshot;
		private int _transactionDepth;
		private long _changeCount;

		#endregion

		private sealed class Table
		{
			public int NextId = 1;
			public long Version;
			public SortedDictionary<int, Record> Rows = new SortedDictionary<int, Record>();

			public Table Clone()
			{
				Table t = new Table { NextId = NextId, Version = Version };
				foreach (KeyValuePair<int, Record> p in Rows)
					t.Rows.Add(p.Key, p.Value.Clone());
				return t;
			}
		}

		private ObjectStore(string path)
		{
			Path = path;
		}

		#region Static

		/// <summary>The store of the running program, opened from the configured file on first use.</summary>
		public static ObjectStore Current
		{
			get
			{
				lock (_staticSync)
				{
					if (_current == null)
						_current = Load(DefaultPath);
					return _current;
				}
			}
			set { lock (_staticSync) _current = value; }
		}

		/// <summary>The file named by appSettings "DatabaseFile", relative to the program's folder.</summary>
		public static string DefaultPath
		{
			get
			{
				string file = null;
				try { file = ConfigurationManager.AppSettings["DatabaseFile"]; }
				catch (ConfigurationErrorsException) { }
				if (string.IsNullOrEmpty(file))
					file = "BrariVan.Database.xml";
				return System.IO.Path.GetFullPath(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file));
			}
		}

		/// <summary>Opens the store kept in <paramref name="path"/> (created with the initial data if absent) and makes it <see cref="Current"/>.</summary>
		public static ObjectStore Open(string path)
		{
			ObjectStore store = Load(System.IO.Path.GetFullPath(path));
			Current = store;
			return store;
		}

		private static ObjectStore Load(string path)
		{
			ObjectStore store = new ObjectStore(path);
			if (File.Exists(path))
				store.Read();
			else
			{
				store.BeginTransaction();
				InitialData.Fill(store);
				store.CommitTransaction();
			}
			return store;
		}

		#endregion

		#region Properties

		/// <summary>The file the store is kept in.</summary>
		public string Path { get; private set; }

		/// <summary>True inside BeginTransaction ... Commit/RollbackTransaction.</summary>
		public bool InTransaction
		{
			get { lock (_sync) return _transactionDepth > 0; }
		}

		/// <summary>The names of the tables that hold records.</summary>
		public IList<string> TableNames
		{
			get { lock (_sync) return _tables.Where(t => t.Value.Rows.Count > 0).Select(t => t.Key).ToList(); }
		}

		#endregion

		#region Records

		/// <summary>A copy of the record <paramref name="id"/> of <paramref name="table"/>, or null.</summary>
		public Record Get(string table, int id)
		{
			lock (_sync)
			{
				Table t;
				Record r;
				return _tables.TryGetValue(table, out t) && t.Rows.TryGetValue(id, out r) ? r.Clone() : null;
			}
		}

		/// <summary>Copies of the records of <paramref name="table"/> that match <paramref name="predicate"/> (all when null), by id.</summary>
		public List<Record> Select(string table, Func<Record, bool> predicate = null)
		{
			lock (_sync)
			{
				Table t;
				if (!_tables.TryGetValue(table, out t))
					return new List<Record>();
				return t.Rows.Values.Where(r => predicate == null || predicate(r)).Select(r => r.Clone()).ToList();
			}
		}

		/// <summary>Stores a new record; gives it the next id unless it has one. Returns the id.</summary>
		public int Insert(string table, Record record)
		{
			lock (_sync)
			{
				Table t = GetOrAddTable(table);
				if (record.Id <= 0)
					record.Id = t.NextId;
				if (record.Id >= t.NextId)
					t.NextId = record.Id + 1;
				t.Rows[record.Id] = record.Clone();
				Changed(t);
				return record.Id;
			}
		}

		/// <summary>Takes the next id of <paramref name="table"/> for a record that will be inserted later.</summary>
		public int ReserveId(string table)
		{
			lock (_sync)
				return GetOrAddTable(table).NextId++;
		}

		/// <summary>Replaces the stored record with the id of <paramref name="record"/> (inserts it if absent).</summary>
		public void Update(string table, Record record)
		{
			if (record.Id <= 0)
				throw new ArgumentException("The record has no id; insert it first.", "record");
			Insert(table, record);
		}

		/// <summary>Inserts a new record (Id 0) or updates a stored one. Returns the id.</summary>
		public int Save(string table, Record record)
		{
			return Insert(table, record);
		}

		/// <summary>Removes the record <paramref name="id"/>; true if there was one.</summary>
		public bool Delete(string table, int id)
		{
			lock (_sync)
			{
				Table t;
				if (!_tables.TryGetValue(table, out t) || !t.Rows.Remove(id))
					return false;
				Changed(t);
				return true;
			}
		}

		/// <summary>The matching records of <paramref name="table"/> as a DataTable named after it: an "Id" column and one column per field.</summary>
		public DataTable GetDataTable(string table, Func<Record, bool> predicate = null)
		{
			List<Record> rows = Select(table, predicate);
			DataTable dt = new DataTable(table);
			dt.Columns.Add("Id", typeof(int));
			foreach (Record r in rows)
				foreach (KeyValuePair<string, object> f in r)
					if (f.Value != null && !dt.Columns.Contains(f.Key))
						dt.Columns.Add(f.Key, f.Value.GetType());
			foreach (Record r in rows)
			{
				DataRow row = dt.NewRow();
				row["Id"] = r.Id;
				foreach (KeyValuePair<string, object> f in r)
					if (f.Value != null && dt.Columns[f.Key].DataType == f.Value.GetType())
						row[f.Key] = f.Value;
				dt.Rows.Add(row);
			}
			dt.PrimaryKey = new[] { dt.Columns["Id"] };
			dt.AcceptChanges();
			return dt;
		}

		private Table GetOrAddTable(string table)
		{
			Table t;
			if (!_tables.TryGetValue(table, out t))
				_tables.Add(table, t = new Table());
			return t;
		}

		/// <summary>A number that changes whenever a record of <paramref name="table"/> changes (rollbacks included) and never repeats.</summary>
		public long GetVersion(string table)
		{
			lock (_sync)
			{
				Table t;
				return _tables.TryGetValue(table, out t) ? t.Version : 0;
			}
		}

		private void Changed(Table table)
		{
			table.Version = ++_changeCount;
			if (_transactionDepth == 0)
				Flush();
		}

		#endregion

		#region Transactions

		/// <summary>Begins a (nestable) transaction.</summary>
		public void BeginTransaction()
		{
			lock (_sync)
			{
				if (_transactionDepth++ == 0)
					_snapshot = CloneTables(_tables);
			}
		}

		/// <summary>Ends a transaction; the outermost commit writes the file.</summary>
		public void CommitTransaction()
		{
			lock (_sync)
			{
				if (_transactionDepth == 0)
					throw new InvalidOperationException("No transaction is open.");
				if (--_transactionDepth == 0)
				{
					_snapshot = null;
					Flush();
				}
			}
		}

		/// <summary>Abandons the transaction: every table is restored as it was at the outermost begin.</summary>
		public void RollbackTransaction()
		{
			lock (_sync)
			{
				if (_transactionDepth == 0)
					throw new InvalidOperationException("No transaction is open.");
				_tables = _snapshot;
				_snapshot = null;
				foreach (Table t in _tables.Values)
					t.Version = ++_changeCount;
				_transactionDepth = 0;
			}
		}

		private static Dictionary<string, Table> CloneTables(Dictionary<string, Table> tables)
		{
			return tables.ToDictionary(p => p.Key, p => p.Value.Clone(), StringComparer.OrdinalIgnoreCase);
		}

		#endregion

		#region File

		/// <summary>Writes the store to its file.</summary>
		public void Flush()
		{
			lock (_sync)
			{
				XmlDocument doc = new XmlDocument();
				XmlElement root = doc.CreateElement("Database");
				doc.AppendChild(root);
				foreach (KeyValuePair<string, Table> t in _tables.OrderBy(p => p.Key, StringComparer.OrdinalIgnoreCase))
				{
					XmlElement te = doc.CreateElement("Table");
					te.SetAttribute("Name", t.Key);
					te.SetAttribute("NextId", t.Value.NextId.ToString(CultureInfo.InvariantCulture));
					root.AppendChild(te);
					foreach (Record r in t.Value.Rows.Values)
					{
						XmlElement re = doc.CreateElement("Record");
						re.SetAttribute("Id", r.Id.ToString(CultureInfo.InvariantCulture));
						te.AppendChild(re);
						foreach (KeyValuePair<string, object> f in r)
						{
							if (f.Value == null)
								continue;
							XmlElement fe = doc.CreateElement("Field");
							fe.SetAttribute("Name", f.Key);
							fe.SetAttribute("Type", f.Value.GetType().Name);
							fe.InnerText = ToText(f.Value);
							re.AppendChild(fe);
						}
					}
				}
				string dir = System.IO.Path.GetDirectoryName(Path);
				if (!string.IsNullOrEmpty(dir))
					Directory.CreateDirectory(dir);
				string temp = Path + ".tmp";
				XmlWriterSettings settings = new XmlWriterSettings { Indent = true, NewLineHandling = NewLineHandling.Entitize };
				using (XmlWriter writer = XmlWriter.Create(temp, settings))
					doc.Save(writer);
				if (File.Exists(Path))
					File.Delete(Path);
				File.Move(temp, Path);
			}
		}

		private void Read()
		{
			XmlDocument doc = new XmlDocument { PreserveWhitespace = true };
			doc.Load(Path);
			foreach (XmlElement te in doc.DocumentElement.SelectNodes("Table"))
			{
				Table t = GetOrAddTable(te.GetAttribute("Name"));
				t.NextId = int.Parse(te.GetAttribute("NextId"), CultureInfo.InvariantCulture);
				foreach (XmlElement re in te.SelectNodes("Record"))
				{
					Record r = new Record { Id = int.Parse(re.GetAttribute("Id"), CultureInfo.InvariantCulture) };
					foreach (XmlElement fe in re.SelectNodes("Field"))
						r[fe.GetAttribute("Name")] = FromText(fe.GetAttribute("Type"), fe.InnerText);
					t.Rows[r.Id] = r;
				}
			}
		}

		private static string ToText(object value)
		{
			if (value is byte[])
				return Convert.ToBase64String((byte[])value);
			if (value is DateTime)
				return ((DateTime)value).ToString("o", CultureInfo.InvariantCulture);
			return Convert.ToString(value, CultureInfo.InvariantCulture);
		}

		private static object FromText(string type, string text)
		{
			switch (type)
			{
				case "Byte[]": return Convert.FromBase64String(text);
				case "Guid": return new Guid(text);
				case "TimeSpan": return TimeSpan.Parse(text, CultureInfo.InvariantCulture);
				case "DateTime": return DateTime.Parse(text, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
				default: return Convert.ChangeType(text, Type.GetType("System." + type, true), CultureInfo.InvariantCulture);
			}
		}

		#endregion
	}
}
