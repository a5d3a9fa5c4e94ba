namespace BrariVan.Core.BOM.Administration
{
	using BrariVan.Core.DataAccess;

	/// <summary>A department number (cost centre); department numbers are the values of user lookup 3.</summary>
	[StoredIn("UserLookup3")]
	public class DepartmentNumber : EditableObject
	{
		/// <summary>The number.</summary>
		[StoredIn("Value")]
		public string Number { get; set; }
	}
}
