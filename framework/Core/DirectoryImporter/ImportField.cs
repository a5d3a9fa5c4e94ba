namespace BrariVan.Core.DirectoryImporter
{
	/// <summary>
	/// How one field of an imported user or technician is filled from a directory attribute.
	/// </summary>
	public class ImportField
	{
		/// <summary>Creates a field mapping.</summary>
		/// <param name="fieldName">The product field's name.</param>
		/// <param name="columnName">The database column the field is stored in.</param>
		/// <param name="externalName">The directory attribute read.</param>
		/// <param name="externalNameFallback">The attribute read when the first one is empty.</param>
		/// <param name="defaultValue">The value used when both attributes are empty; may be null.</param>
		/// <param name="isKeyField">Whether the field links directory entries to existing records.</param>
		/// <param name="isMappingEnabled">Whether the field is imported.</param>
		/// <param name="isVisible">Whether the mapping is shown for editing.</param>
		/// <param name="useOnCreation">Whether the field is only filled when the record is created.</param>
		/// <param name="metadataId">The metadata id of the field's label, -1 for none.</param>
		public ImportField(string fieldName, string columnName, string externalName, string externalNameFallback, string defaultValue,
			bool isKeyField, bool isMappingEnabled, bool isVisible, bool useOnCreation, int metadataId)
		{
			FieldName = fieldName;
			ColumnName = columnName;
			ExternalName = externalName;
			ExternalNameFallback = externalNameFallback;
			DefaultValue = defaultValue;
			IsKeyField = isKeyField;
			IsMappingEnabled = isMappingEnabled;
			IsVisible = isVisible;
			UseOnCreation = useOnCreation;
			MetadataId = metadataId;
		}

		/// <summary>The product field's name.</summary>
		public string FieldName { get; set; }

		/// <summary>The database column the field is stored in.</summary>
		public string ColumnName { get; set; }

		/// <summary>The directory attribute read.</summary>
		public string ExternalName { get; set; }

		/// <summary>The attribute read when the first one is empty.</summary>
		public string ExternalNameFallback { get; set; }

		/// <summary>The value used when both attributes are empty.</summary>
		public string DefaultValue { get; set; }

		/// <summary>Whether the field links directory entries to existing records.</summary>
		public bool IsKeyField { get; set; }

		/// <summary>Whether the field is imported.</summary>
		public bool IsMappingEnabled { get; set; }

		/// <summary>Whether the mapping is shown for editing.</summary>
		public bool IsVisible { get; set; }

		/// <summary>Whether the field is only filled when the record is created.</summary>
		public bool UseOnCreation { get; set; }

		/// <summary>The metadata id of the field's label, -1 for none.</summary>
		public int MetadataId { get; set; }

		/// <summary>A copy of the mapping.</summary>
		public ImportField Clone()
		{
			return (ImportField)MemberwiseClone();
		}
	}
}
