namespace BrariVan.Core.BOM.HelpDesk
{
	using BrariVan.Core.BOM.Administration;

	/// <summary>A service level agreement.</summary>
	public class ServiceLevelAgreement : EditableObject
	{
		/// <summary>The name.</summary>
		public string Name { get; set; }
	}
}
