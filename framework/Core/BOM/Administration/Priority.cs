namespace BrariVan.Core.BOM.Administration
{
	/// <summary>A request priority.</summary>
	public class Priority : EditableObject
	{
	}
}
