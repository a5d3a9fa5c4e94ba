namespace BrariVan.Core.BOM.Administration
{
	/// <summary>The list form of a user lookup 6 value.</summary>
	public class UserLookup6Info : InfoObject
	{
		/// <summary>The value.</summary>
		public string Value { get; set; }
	}
}
