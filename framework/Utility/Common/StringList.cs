namespace BrariVan.Utility.Common
{
	using System.Collections.Generic;

	/// <summary>A list of strings.</summary>
	public class StringList : List<string>
	{
		/// <summary>An empty list.</summary>
		public StringList()
		{
		}

		/// <summary>A list of the given strings.</summary>
		public StringList(IEnumerable<string> items)
			: base(items)
		{
		}
	}
}
