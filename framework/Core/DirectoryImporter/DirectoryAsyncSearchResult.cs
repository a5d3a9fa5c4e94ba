namespace BrariVan.Core.DirectoryImporter
{
	using System.Collections.Generic;

	/// <summary>
	/// An entry found by a directory search.
	/// </summary>
	public class DirectoryAsyncSearchResult
	{
		private readonly Dictionary<string, string[]> _properties = new Dictionary<string, string[]>(System.StringComparer.OrdinalIgnoreCase);

		/// <summary>Creates a result.</summary>
		/// <param name="name">The value of the entry's relative name, unescaped, e.g. "Ann" of "cn=Ann".</param>
		/// <param name="path">The entry's distinguished name.</param>
		public DirectoryAsyncSearchResult(string name, string path)
		{
			Name = name;
			Path = path;
		}

		/// <summary>The value of the entry's relative name, unescaped, e.g. "Ann" of "cn=Ann".</summary>
		public string Name { get; set; }

		/// <summary>The entry's distinguished name.</summary>
		public string Path { get; set; }

		/// <summary>The entry's object classes, most general first; may be null.</summary>
		public string[] Class { get; set; }

		/// <summary>The entry's loaded attributes by name.</summary>
		public Dictionary<string, string[]> Properties
		{
			get { return _properties; }
		}
	}
}
