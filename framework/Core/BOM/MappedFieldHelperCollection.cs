namespace BrariVan.Core.BOM
{
	using System;
	using System.Collections.Generic;

	/// <summary>The user-defined fields of one kind, in order.</summary>
	public class MappedFieldHelperCollection : List<MappedFieldHelper>
	{
	}
}
