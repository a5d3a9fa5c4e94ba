namespace BrariVan.Core.BOM.Administration
{
	/// <summary>The list form of a user lookup 8 value.</summary>
	public class UserLookup8Info : InfoObject
	{
		/// <summary>The value.</summary>
		public string Value { get; set; }
	}
}
