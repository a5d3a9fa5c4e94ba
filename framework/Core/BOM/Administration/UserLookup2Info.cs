namespace BrariVan.Core.BOM.Administration
{
	/// <summary>The list form of a user lookup 2 value.</summary>
	public class UserLookup2Info : InfoObject
	{
		/// <summary>The value.</summary>
		public string Value { get; set; }
	}
}
