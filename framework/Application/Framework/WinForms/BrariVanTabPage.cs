namespace BrariVan.Application.Framework.WinForms
{
	using System.Windows.Forms;
	using DevExpress.XtraTab;

	/// <summary>A tab page that shows one control (a panel) filling the page.</summary>
	public class BrariVanTabPage : XtraTabPage
	{
		/// <summary>The control the page shows.</summary>
		public Control PageContent { get; private set; }

		/// <summary>Creates an empty page.</summary>
		public BrariVanTabPage()
		{
		}

		/// <summary>Creates the page <paramref name="name"/> titled <paramref name="text"/> showing <paramref name="content"/>.</summary>
		public BrariVanTabPage(string text, string name, Control content)
		{
			Text = text;
			Name = name;
			PageContent = content;
			if (content != null)
			{
				content.Dock = DockStyle.Fill;
				Controls.Add(content);
			}
		}
	}
}
