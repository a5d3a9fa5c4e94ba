namespace BrariVan.Core.BOM.Administration
{
	/// <summary>A value of user lookup list 8 (a custom list a user is given a value from).</summary>
	public class UserLookup8 : EditableObject
	{
		/// <summary>The value.</summary>
		public string Value { get; set; }
	}
}
