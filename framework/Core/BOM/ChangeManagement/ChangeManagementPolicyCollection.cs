namespace BrariVan.Core.BOM.ChangeManagement
{
	using System.Collections.Generic;

	/// <summary>A list of ChangeManagementPolicy objects.</summary>
	public class ChangeManagementPolicyCollection : BOMCollection<ChangeManagementPolicy>
	{
		/// <summary>Creates an empty list.</summary>
		public ChangeManagementPolicyCollection() { }

		/// <summary>Creates a list holding <paramref name="items"/>.</summary>
		public ChangeManagementPolicyCollection(IEnumerable<ChangeManagementPolicy> items) : base(items) { }
	}
}
