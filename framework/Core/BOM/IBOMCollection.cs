namespace BrariVan.Core.BOM
{
	using System.Collections;

	/// <summary>A list of business objects, as the entity cache hands it out.</summary>
	public interface IBOMCollection : IList
	{
	}
}
