namespace BrariVan.Core.BOM.Administration
{
	/// <summary>A value of user lookup list 7 (a custom list a user is given a value from).</summary>
	public class UserLookup7 : EditableObject
	{
		/// <summary>The value.</summary>
		public string Value { get; set; }
	}
}
