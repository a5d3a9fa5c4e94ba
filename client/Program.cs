namespace BrariVan.Application.TechnicianClient
{
	using System;
	using System.Drawing;
	using System.Linq;
	using System.Windows.Forms;

	using BrariVan.Application.Framework.AOM;
	using BrariVan.Application.TechnicianClient.AddIn.Administration;
	using BrariVan.Core.BOM.Administration;
	using BrariVan.Core.Credential;
	using BrariVan.Core.DataAccess;
	using BrariVan.Core.Licensing;
	using BrariVan.Core.Security;
	using BrariVan.Core.SessionManagement;

	/// <summary>
	/// The technician client's start: signs in, fills <see cref="TDE"/>, loads the Administration
	/// add-in and shows the main window.
	/// </summary>
	public static class Program
	{
		/// <summary>
		/// Starts the client. The first argument names the technician's login (default "admin").
		/// </summary>
		[STAThread]
		public static int Main(string[] args)
		{
			System.Windows.Forms.Application.EnableVisualStyles();
			string login = args.Length > 0 ? args[0] : "admin";

			Technician technician;
			DBSession session = DBSession.OpenNew(null);
			try
			{
				technician = session.Find<Technician>(t => string.Equals(t.Login, login, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
			}
			finally
			{
				session.Close();
			}
			if (technician == null)
			{
				Console.Error.WriteLine("No technician with the login '{0}'.", login);
				return 1;
			}

			SignIn(technician);
			using (Form window = CreateMainWindow())
			{
				TDE.LoadAddIn(new AdministrationAddIn());
				System.Windows.Forms.Application.Run(window);
				TDE.UnloadAddIns();
			}
			using (SessionManagement sessions = SessionManagementFactory.GetInstance())
			{
				sessions.CloseSession(TDE.Session.Identifier);
			}
			return 0;
		}

		/// <summary>
		/// Fills the environment for the signed-in technician.
		/// </summary>
		private static void SignIn(Technician technician)
		{
			TDE.Credentials = new SecurityCredentials(technician.Id, technician.Login, technician.Name);
			using (SessionManagement sessions = SessionManagementFactory.GetInstance())
			{
				TDE.Session = sessions.OpenSession(TDE.Credentials, technician.Password);
			}
			TDE.Security = SecurityFactory.GetInstance(TDE.Credentials);
			TDE.Licensing = LicensingFactory.GetInstance(TDE.Credentials);
			TDE.ProductDeploymentValues = new ProductDeploymentValues();
			TDE.IsClientRunningOnServerHost = true;
			TDE.IsRunning = true;
		}

		/// <summary>
		/// Creates the main window: the main menu bar, the navigation bar on the left and the area
		/// where the active explorer shows.
		/// </summary>
		private static Form CreateMainWindow()
		{
			Form window = new Form();
			window.Text = "BrariVan Technician Client - " + TDE.Credentials.FullName;
			window.Size = new Size(1024, 720);

			Panel browseArea = new Panel();
			browseArea.Dock = DockStyle.Fill;
			window.Controls.Add(browseArea);

			TDE.CreateCommandBars(window);
			Control navigation = TDE.MainNavigationBar.Control;
			navigation.Dock = DockStyle.Left;
			navigation.Width = 200;
			window.Controls.Add(navigation);
			window.MainMenuStrip = TDE.MainMenuBar.MenuStrip;
			window.Controls.Add(TDE.MainMenuBar.MenuStrip);

			TDE.ActiveExplorerChanged += delegate(object sender, ExplorerEventArgs e)
			{
				browseArea.Controls.Clear();
				if (e.Explorer != null && e.Explorer.BrowseControl != null)
				{
					e.Explorer.BrowseControl.Dock = DockStyle.Fill;
					browseArea.Controls.Add(e.Explorer.BrowseControl);
				}
			};
			return window;
		}
	}
}
