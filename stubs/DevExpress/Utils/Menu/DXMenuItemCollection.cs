// Stands in for DevExpress Utils.Menu (DXMenuItemCollection).
namespace DevExpress.Utils.Menu
{
	using System.Collections.ObjectModel;

	/// <summary>The items of a submenu.</summary>
	public class DXMenuItemCollection : Collection<DXMenuItem>
	{
	}
}
