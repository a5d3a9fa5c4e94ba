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
	}
}
