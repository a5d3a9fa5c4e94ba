namespace BrariVan.Core.BOM.SoftwareLicensing
{
	/// <summary>The list form of a software licence type.</summary>
	public class SoftwareLicenseTypeInfo : InfoObject
	{
		/// <summary>The name.</summary>
		public string Name { get; set; }
	}
}
