// Stands in for a row of the product's SQL Server database: one record of a table of the object store (ObjectStore.cs).
namespace Stubs.Database
{
	using System;
	using System.Collections.Generic;

	/// <summary>A stored record: field name (case-insensitive) to value, keyed by <see cref="Id"/>.</summary>
	public sealed class Record : Dictionary<string, object>
	{
		/// <summary>Creates an empty record (Id 0: not stored yet).</summary>
		public Record() : base(StringComparer.OrdinalIgnoreCase) { }

		/// <summary>The record's key in its table; 0 until first saved.</summary>
		public int Id { get; set; }

		/// <summary>The value of <paramref name="field"/> as <typeparamref name="T"/>, or <paramref name="fallback"/> when absent.</summary>
		public T GetValue<T>(string field, T fallback = default(T))
		{
			object v;
			return TryGetValue(field, out v) && v is T ? (T)v : fallback;
		}

		/// <summary>A copy of the record (byte arrays copied too).</summary>
		public Record Clone()
		{
			Record r = new Record { Id = Id };
			foreach (KeyValuePair<string, object> f in this)
				r[f.Key] = f.Value is byte[] ? ((byte[])f.Value).Clone() : f.Value;
			return r;
		}
	}
}
