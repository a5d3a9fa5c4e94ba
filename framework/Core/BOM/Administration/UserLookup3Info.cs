namespace BrariVan.Core.BOM.Administration
{
	/// <summary>The list form of a user lookup 3 value.</summary>
	public class UserLookup3Info : InfoObject
	{
		/// <summary>The value.</summary>
		public string Value { get; set; }
	}
}
