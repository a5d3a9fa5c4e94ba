namespace BrariVan.Core.BOM.ServiceDesk
{
	/// <summary>The list form of an incident (work order) template.</summary>
	public class IncidentTemplateInfo : InfoObject
	{
		/// <summary>The name.</summary>
		public string Name { get; set; }
	}
}
