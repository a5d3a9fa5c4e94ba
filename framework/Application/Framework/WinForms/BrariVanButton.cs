namespace BrariVan.Application.Framework.WinForms
{
	using System.Windows.Forms;

	/// <summary>A button.</summary>
	public class BrariVanButton : Button
	{
	}
}
