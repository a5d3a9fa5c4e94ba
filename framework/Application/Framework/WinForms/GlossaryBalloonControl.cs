namespace BrariVan.Application.Framework.WinForms
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>The content of a glossary balloon: a term in bold, its definition and a close link.</summary>
	public class GlossaryBalloonControl : UserControl
	{
		/// <summary>Raised when the user clicks the close link.</summary>
		public event EventHandler CloseClicked;

		/// <summary>Creates the content for <paramref name="term"/> and its <paramref name="definition"/>.</summary>
		public GlossaryBalloonControl(string term, string definition)
		{
			Label termLabel = new Label { Text = term, Dock = DockStyle.Top, AutoSize = true, MaximumSize = new Size(280, 0) };
			termLabel.Font = new Font(Font, FontStyle.Bold);
			Label definitionLabel = new Label { Text = definition, Dock = DockStyle.Top, AutoSize = true, MaximumSize = new Size(280, 0), Padding = new Padding(0, 4, 0, 4) };
			LinkLabel closeLink = new LinkLabel { Text = "Close", Dock = DockStyle.Top, AutoSize = true, TextAlign = ContentAlignment.MiddleRight };
			closeLink.LinkClicked += delegate { if (CloseClicked != null) CloseClicked(this, EventArgs.Empty); };
			Controls.Add(closeLink);
			Controls.Add(definitionLabel);
			Controls.Add(termLabel);
			AutoSize = true;
			AutoSizeMode = AutoSizeMode.GrowAndShrink;
			Padding = new Padding(6);
			BackColor = SystemColors.Info;
		}
	}
}
