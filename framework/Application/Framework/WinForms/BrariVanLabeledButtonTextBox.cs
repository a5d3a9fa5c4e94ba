namespace BrariVan.Application.Framework.WinForms
{
	using System;
	using System.Windows.Forms;

	/// <summary>A text box with a caption and a "…" button that raises <see cref="ButtonClick"/>.</summary>
	public class BrariVanLabeledButtonTextBox : BrariVanLabeledTextBox
	{
		/// <summary>Raised when the button is clicked.</summary>
		public event EventHandler ButtonClick;

		/// <summary>Creates the control.</summary>
		public BrariVanLabeledButtonTextBox()
		{
			Button button = new Button();
			button.Text = "...";
			button.Width = 27;
			button.Dock = DockStyle.Right;
			button.Click += delegate(object sender, EventArgs e) { if (ButtonClick != null) ButtonClick(this, e); };
			Controls.Add(button);
			button.BringToFront();
			TextBox.BringToFront();
		}
	}
}
