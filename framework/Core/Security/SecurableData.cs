namespace BrariVan.Core.Security
{
	using System;

	/// <summary>
	/// A securable data item: the records whose <see cref="Field"/> has <see cref="Value"/>, e.g.
	/// the location "Tampa". Two items are equal when field and value (ignoring case) are.
	/// </summary>
	public class SecurableData
	{
		/// <summary>Creates the item.</summary>
		public SecurableData(SecureDataField field, string value, SecurableDataPermission defaultPermission)
		{
			Field = field;
			Value = value ?? string.Empty;
			DefaultPermission = defaultPermission;
			LocalizedName = Value;
		}

		/// <summary>The field matched.</summary>
		public SecureDataField Field { get; private set; }

		/// <summary>The value matched.</summary>
		public string Value { get; private set; }

		/// <summary>The permission of a role without an entry for the item.</summary>
		public SecurableDataPermission DefaultPermission { get; private set; }

		/// <summary>The name shown for the item.</summary>
		public string LocalizedName { get; set; }

		/// <summary>Equal when field and value (ignoring case) are.</summary>
		public override bool Equals(object obj)
		{
			SecurableData other = obj as SecurableData;
			return other != null && other.Field == Field && string.Equals(other.Value, Value, StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>The hash of field and value.</summary>
		public override int GetHashCode()
		{
			return Field.GetHashCode() ^ StringComparer.OrdinalIgnoreCase.GetHashCode(Value);
		}

		/// <summary>The shown name.</summary>
		public override string ToString()
		{
			return LocalizedName;
		}
	}
}
