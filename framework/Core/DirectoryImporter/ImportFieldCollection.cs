namespace BrariVan.Core.DirectoryImporter
{
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// The field mappings of imported users or technicians.
	/// </summary>
	public class ImportFieldCollection : List<ImportField>
	{
		/// <summary>Creates an empty collection.</summary>
		public ImportFieldCollection() { }

		/// <summary>Creates a collection of copies of <paramref name="fields"/>.</summary>
		public ImportFieldCollection(IEnumerable<ImportField> fields)
		{
			foreach (ImportField field in fields)
				Add(field.Clone());
		}

		/// <summary>The mapping of the column <paramref name="columnName"/> (case-insensitive), or null.</summary>
		public ImportField GetImportFieldByColumnName(string columnName)
		{
			return Find(f => string.Equals(f.ColumnName, columnName, StringComparison.OrdinalIgnoreCase));
		}

		/// <summary>True when <paramref name="obj"/> maps the same columns from the same attributes (order aside).</summary>
		public override bool Equals(object obj)
		{
			ImportFieldCollection other = obj as ImportFieldCollection;
			return other != null && other.Count == Count && TrueForAll(f =>
			{
				ImportField o = other.GetImportFieldByColumnName(f.ColumnName);
				return o != null && o.ExternalName == f.ExternalName && o.ExternalNameFallback == f.ExternalNameFallback
					&& o.IsKeyField == f.IsKeyField && o.IsMappingEnabled == f.IsMappingEnabled;
			});
		}

		/// <inheritdoc/>
		public override int GetHashCode()
		{
			return Count;
		}
	}
}
