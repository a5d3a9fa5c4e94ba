namespace BrariVan.Application.Framework.WinForms
{
	using System.Windows.Forms;

	/// <summary>A rich text box with a caption.</summary>
	public class BrariVanLabeledRichTextBox : BrariVanLabeledTextBox
	{
		/// <summary>Creates the control.</summary>
		public BrariVanLabeledRichTextBox()
			: base(new RichTextBox())
		{
		}

		/// <summary>The rich text box.</summary>
		[System.ComponentModel.Browsable(false)]
		public new RichTextBox TextBox
		{
			get { return (RichTextBox)Control; }
		}
	}
}
