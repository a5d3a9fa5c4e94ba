namespace BrariVan.Core.BOM.Administration
{
	/// <summary>The list form of a user lookup 1 value.</summary>
	public class UserLookup1Info : InfoObject
	{
		/// <summary>The value.</summary>
		public string Value { get; set; }
	}
}
