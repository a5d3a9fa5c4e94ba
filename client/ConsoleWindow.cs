namespace BrariVan.Application.TechnicianClient.TechnicianClient
{
	using System.Drawing;
	using System.Windows.Forms;

	using BrariVan.Application.Framework.AOM;

	/// <summary>
	/// The technician client's main window: the main menu bar, the navigation bar of the modules
	/// and the area where the active module's explorer shows.
	/// </summary>
	public class ConsoleWindow : Form
	{
		private readonly Panel _browseArea = new Panel();

		/// <summary>
		/// Creates the window and the command bars of <see cref="TDE"/>.
		/// </summary>
		public ConsoleWindow()
		{
			Text = "BrariVan Technician Client - " + TDE.Credentials.FullName;
			Size = new Size(1024, 720);

			_browseArea.Dock = DockStyle.Fill;
			Controls.Add(_browseArea);

			TDE.CreateCommandBars(this);
			Control navigation = TDE.MainNavigationBar.Control;
			navigation.Dock = DockStyle.Left;
			navigation.Width = 200;
			Controls.Add(navigation);
			MainMenuStrip = TDE.MainMenuBar.MenuStrip;
			Controls.Add(MainMenuStrip);

			TDE.ActiveExplorerChanged += TDE_ActiveExplorerChanged;
		}

		/// <summary>
		/// Shows the browse control of the newly active explorer.
		/// </summary>
		private void TDE_ActiveExplorerChanged(object sender, ExplorerEventArgs e)
		{
			_browseArea.Controls.Clear();
			if (e.Explorer != null && e.Explorer.BrowseControl != null)
			{
				e.Explorer.BrowseControl.Dock = DockStyle.Fill;
				_browseArea.Controls.Add(e.Explorer.BrowseControl);
			}
		}

		/// <summary>
		/// Stops following the explorers when the window closes.
		/// </summary>
		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			TDE.ActiveExplorerChanged -= TDE_ActiveExplorerChanged;
			base.OnFormClosed(e);
		}
	}
}
