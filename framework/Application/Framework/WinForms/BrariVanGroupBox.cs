namespace BrariVan.Application.Framework.WinForms
{
	using System.Windows.Forms;

	/// <summary>A group box.</summary>
	public class BrariVanGroupBox : GroupBox
	{
	}
}
