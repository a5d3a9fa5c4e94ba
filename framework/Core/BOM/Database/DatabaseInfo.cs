namespace BrariVan.Core.BOM.Database
{
	using System.Collections.Generic;
	using Stubs.Database;

	/// <summary>Facts about the database the program works on.</summary>
	public static class DatabaseInfo
	{
		/// <summary>The file the database is kept in.</summary>
		public static string FilePath
		{
			get { return ObjectStore.Current.Path; }
		}

		/// <summary>The tables that hold records.</summary>
		public static IList<string> TableNames
		{
			get { return ObjectStore.Current.TableNames; }
		}
	}
}
