namespace BrariVan.Application.Framework.WinForms
{
	using System.Windows.Forms;

	/// <summary>A multi-line text box with a caption.</summary>
	public class BrariVanLabeledMemo : BrariVanLabeledTextBox
	{
		/// <summary>Creates the control.</summary>
		public BrariVanLabeledMemo()
			: base(new TextBox { Multiline = true, ScrollBars = ScrollBars.Vertical, AcceptsReturn = true })
		{
		}
	}
}
