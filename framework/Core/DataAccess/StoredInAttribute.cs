namespace BrariVan.Core.DataAccess
{
	using System;

	/// <summary>Names the store table of a business object class, or the record field of a property, when it is not the class or property name (see DBSession.cs).</summary>
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Property, Inherited = true)]
	public sealed class StoredInAttribute : Attribute
	{
		/// <summary>Stores the class in the table, or the property in the field, <paramref name="name"/>.</summary>
		public StoredInAttribute(string name)
		{
			Name = name;
		}

		/// <summary>The table or field name.</summary>
		public string Name { get; private set; }
	}
}
