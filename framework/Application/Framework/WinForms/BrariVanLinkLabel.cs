namespace BrariVan.Application.Framework.WinForms
{
	using System.Windows.Forms;

	/// <summary>A link label.</summary>
	public class BrariVanLinkLabel : LinkLabel
	{
	}
}
