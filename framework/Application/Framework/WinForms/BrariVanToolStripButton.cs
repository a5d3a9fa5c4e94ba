namespace BrariVan.Application.Framework.WinForms
{
	using System.Windows.Forms;

	/// <summary>A tool strip button.</summary>
	public class BrariVanToolStripButton : ToolStripButton
	{
	}
}
