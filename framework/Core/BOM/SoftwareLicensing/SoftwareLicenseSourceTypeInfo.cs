namespace BrariVan.Core.BOM.SoftwareLicensing
{
	/// <summary>The list form of a software licence source type.</summary>
	public class SoftwareLicenseSourceTypeInfo : InfoObject
	{
		/// <summary>The name.</summary>
		public string Name { get; set; }
	}
}
