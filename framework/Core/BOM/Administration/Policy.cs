namespace BrariVan.Core.BOM.Administration
{
	/// <summary>A security policy (role): what the technicians assigned to it may do. Ids 1 (default) and 2 (administrator) are built in.</summary>
	public class Policy : EditableObject
	{
		/// <summary>The name.</summary>
		public string Name { get; set; }

		/// <summary>The description.</summary>
		public string Description { get; set; }

		/// <summary>True for policies shown in the policy list (not private to one technician).</summary>
		public bool IsPublic { get; set; }
	}
}
