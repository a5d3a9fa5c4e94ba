namespace BrariVan.Application.Framework.WinForms
{
	using System.Windows.Forms;

	/// <summary>A radio button.</summary>
	public class BrariVanRadioButton : RadioButton
	{
	}
}
