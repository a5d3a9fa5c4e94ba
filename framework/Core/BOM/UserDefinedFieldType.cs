namespace BrariVan.Core.BOM
{
	using System;

	/// <summary>The kinds of user-defined fields.</summary>
	public enum UserDefinedFieldType
	{
		/// <summary>The user-defined fields of users.</summary>
		User
	}
}
