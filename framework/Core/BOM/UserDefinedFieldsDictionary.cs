namespace BrariVan.Core.BOM
{
	using System;
	using System.Collections.Generic;

	/// <summary>The user-defined fields of an object, by kind.</summary>
	public class UserDefinedFieldsDictionary : Dictionary<UserDefinedFieldType, MappedFieldHelperCollection>
	{
	}
}
