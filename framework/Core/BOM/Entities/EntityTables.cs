namespace BrariVan.Core.BOM.Entities
{
	using System;
	using BrariVan.Core.DataAccess;

	/// <summary>Where business objects are stored.</summary>
	public static class EntityTables
	{
		/// <summary>The store table holding the objects of <paramref name="entityType"/> (e.g. "User" for User and UserInfo).</summary>
		public static string TableOf(Type entityType)
		{
			return EntityMap.Of(entityType).Table;
		}
	}
}
