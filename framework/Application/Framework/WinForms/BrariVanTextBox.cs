namespace BrariVan.Application.Framework.WinForms
{
	using System.Windows.Forms;

	/// <summary>A text box.</summary>
	public class BrariVanTextBox : TextBox
	{
	}
}
