namespace BrariVan.Core.BOM
{
	/// <summary>A business object stored in the database under an id.</summary>
	public interface IBOMObject
	{
		/// <summary>The object's id; 0 until it is first saved.</summary>
		int Id { get; }
	}
}
