namespace BrariVan.Application.Framework.WinForms
{
	using System;
	using System.Collections.ObjectModel;

	/// <summary>The fields of a view definition.</summary>
	public class FieldObjectCollection : Collection<FieldObject>
	{
		/// <summary>The field named <paramref name="fieldName"/>, or null.</summary>
		public FieldObject this[string fieldName]
		{
			get
			{
				foreach (FieldObject field in this)
				{
					if (string.Equals(field.FieldName, fieldName, StringComparison.OrdinalIgnoreCase))
						return field;
				}
				return null;
			}
		}

		/// <summary>True when a field is named <paramref name="fieldName"/>.</summary>
		public bool Contains(string fieldName)
		{
			return this[fieldName] != null;
		}
	}
}
