namespace BrariVan.Core.BOM.Administration
{
	/// <summary>The list form of a user lookup 5 value.</summary>
	public class UserLookup5Info : InfoObject
	{
		/// <summary>The value.</summary>
		public string Value { get; set; }
	}
}
