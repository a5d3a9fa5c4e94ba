namespace BrariVan.Core.BOM.HelpDesk
{
	using System.Collections.Generic;

	/// <summary>A list of ServiceLevelAgreement objects.</summary>
	public class ServiceLevelAgreementCollection : BOMCollection<ServiceLevelAgreement>
	{
		/// <summary>Creates an empty list.</summary>
		public ServiceLevelAgreementCollection() { }

		/// <summary>Creates a list holding <paramref name="items"/>.</summary>
		public ServiceLevelAgreementCollection(IEnumerable<ServiceLevelAgreement> items) : base(items) { }
	}
}
