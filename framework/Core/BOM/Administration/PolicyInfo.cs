namespace BrariVan.Core.BOM.Administration
{
	/// <summary>The list form of a security policy.</summary>
	public class PolicyInfo : InfoObject
	{
		/// <summary>The name.</summary>
		public string Name { get; set; }

		/// <summary>True for policies shown in the policy list.</summary>
		public bool IsPublic { get; set; }
	}
}
