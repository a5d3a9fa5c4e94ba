namespace BrariVan.Core.DataAccess
{
	using System;

	/// <summary>Marks a business object property that is not written to the store.</summary>
	[AttributeUsage(AttributeTargets.Property, Inherited = true)]
	public sealed class NotStoredAttribute : Attribute
	{
	}
}
