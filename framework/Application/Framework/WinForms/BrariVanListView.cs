namespace BrariVan.Application.Framework.WinForms
{
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>A list view.</summary>
	public class BrariVanListView : ListView
	{
		/// <summary>Creates the list view.</summary>
		public BrariVanListView()
		{
		}

		/// <summary>Creates the list view in <paramref name="container"/>.</summary>
		public BrariVanListView(IContainer container)
		{
			if (container != null)
				container.Add(this);
		}
	}
}
