namespace BrariVan.Core.BOM.Administration
{
	/// <summary>A value of user lookup list 2 (a custom list a user is given a value from).</summary>
	public class UserLookup2 : EditableObject
	{
		/// <summary>The value.</summary>
		public string Value { get; set; }
	}
}
