namespace BrariVan.Application.Framework.WinForms
{
	/// <summary>A modeless window of the client (a help window, a tool window), shown beside the main window.</summary>
	public class BrariVanWindow : BrariVanForm
	{
		/// <summary>Creates the window.</summary>
		public BrariVanWindow()
		{
			ShowInTaskbar = true;
		}
	}
}
