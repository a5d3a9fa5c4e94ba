namespace BrariVan.Application.Framework.WinForms
{
	/// <summary>A field (column) of a grid view definition.</summary>
	public class FieldObject
	{
		/// <summary>Creates an unnamed field.</summary>
		public FieldObject()
		{
		}

		/// <summary>Creates the field <paramref name="fieldName"/>.</summary>
		public FieldObject(string fieldName)
		{
			FieldName = fieldName;
		}

		/// <summary>The column name.</summary>
		public string FieldName { get; set; }

		/// <summary>True when the field identifies the row.</summary>
		public bool IsPrimaryKey { get; set; }

		/// <summary>The field name.</summary>
		public override string ToString()
		{
			return FieldName;
		}
	}
}
