namespace BrariVan.Application.Framework.AOM
{
	using System.Collections.ObjectModel;

	/// <summary>
	/// Entities shown or selected in an explorer.
	/// </summary>
	public class EntityCollection : Collection<object>
	{
	}
}
