namespace BrariVan.Application.Framework.WinForms
{
	using System.Windows.Forms;

	/// <summary>A list view.</summary>
	public class BrariVanListView : ListView
	{
	}
}
