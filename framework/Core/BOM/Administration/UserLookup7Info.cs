namespace BrariVan.Core.BOM.Administration
{
	/// <summary>The list form of a user lookup 7 value.</summary>
	public class UserLookup7Info : InfoObject
	{
		/// <summary>The value.</summary>
		public string Value { get; set; }
	}
}
