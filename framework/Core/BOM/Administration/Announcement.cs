namespace BrariVan.Core.BOM.Administration
{
	/// <summary>An announcement shown to technicians or users.</summary>
	public class Announcement : EditableObject
	{
	}
}
