namespace BrariVan.Core.BOM.HelpDesk
{
	using System.Collections.Generic;
	using BrariVan.Core.BOM.ServiceDesk;

	/// <summary>A list of IncidentTemplateInfo objects.</summary>
	public class IncidentTemplateInfoCollection : BOMCollection<IncidentTemplateInfo>
	{
		/// <summary>Creates an empty list.</summary>
		public IncidentTemplateInfoCollection() { }

		/// <summary>Creates a list holding <paramref name="items"/>.</summary>
		public IncidentTemplateInfoCollection(IEnumerable<IncidentTemplateInfo> items) : base(items) { }
	}
}
