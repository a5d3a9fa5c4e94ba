namespace BrariVan.Core.BOM.Administration
{
	/// <summary>The list form of a user lookup 4 value.</summary>
	public class UserLookup4Info : InfoObject
	{
		/// <summary>The value.</summary>
		public string Value { get; set; }
	}
}
