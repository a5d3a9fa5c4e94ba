namespace BrariVan.Application.Framework.AOM
{
	using System.Collections.ObjectModel;
	using System.Windows.Forms;

	/// <summary>
	/// The views (browse controls) an explorer can switch between.
	/// </summary>
	public class ExplorerViewCollection : Collection<Control>
	{
	}
}
