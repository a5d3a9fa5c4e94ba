namespace BrariVan.Application.Framework.WinForms
{
	using System.Windows.Forms;

	/// <summary>A picture box.</summary>
	public class BrariVanPictureBox : PictureBox
	{
	}
}
