namespace BrariVan.Application.TechnicianClient
{
	using System;
	using System.IO;
	using System.Linq;

	using BrariVan.Application.Framework.AOM;
	using BrariVan.Application.TechnicianClient.TechnicianClient;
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
			// As on Windows, an error in an event handler is shown and the client goes on (Mono ends the program).
			System.Windows.Forms.Application.ThreadException += delegate(object sender, System.Threading.ThreadExceptionEventArgs e) { TDE.ShowErrorDialog(e.Exception); };
			// Programs the add-in starts by file name alone (iexplore.exe) are found beside the client.
			Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
			string login = args.Length > 0 ? args[0] : "admin";

			Technician technician = FindTechnician(login);
			if (technician == null)
			{
				Console.Error.WriteLine("No technician with the login '{0}'.", login);
				return 1;
			}

			SignIn(technician);
			using (ConsoleWindow window = new ConsoleWindow())
			{
				TDE.LoadAddIn(new AdministrationAddIn());
				ActivateStartupModule();
				ShowGettingStartedWhenShown(window);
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
		/// Activates the technician's start-up module, or else the first module with an explorer.
		/// </summary>
		public static void ActivateStartupModule()
		{
			string startup = BrariVan.Business.Administration.Administration.ConfigurationManager.GetTechnicianPreferencesConfiguration(TDE.Session.PrincipalName).StartupModuleName;
			ApplicationModule module;
			if (startup != null && TDE.Modules.TryGetValue(startup, out module) && module.IsVisible && TDE.ActivateModule(module) != null)
			{
				return;
			}
			foreach (ApplicationModule each in TDE.Modules.Values)
			{
				if (each.IsVisible && TDE.ActivateModule(each) != null)
				{
					return;
				}
			}
		}

		/// <summary>
		/// Runs the registered "DisplayGettingStarted" command once <paramref name="window"/> shows: the
		/// Getting Started window opens unless the technician ticked "Don't show this window next time".
		/// </summary>
		public static void ShowGettingStartedWhenShown(System.Windows.Forms.Form window)
		{
			window.Shown += delegate { AdministrationAddIn.Instance.AdministrationModule.Commands["DisplayGettingStarted"].Execute(window); };
		}

		/// <summary>
		/// The technician whose login is <paramref name="login"/>, or null.
		/// </summary>
		public static Technician FindTechnician(string login)
		{
			DBSession session = DBSession.OpenNew(null);
			try
			{
				return session.Find<Technician>(t => string.Equals(t.Login, login, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
			}
			finally
			{
				session.Close();
			}
		}

		/// <summary>
		/// Fills the environment for the signed-in technician.
		/// </summary>
		public static void SignIn(Technician technician)
		{
			TDE.Credentials = new SecurityCredentials(technician.Id, technician.Login, technician.Name);
			using (SessionManagement sessions = SessionManagementFactory.GetInstance())
			{
				TDE.Session = sessions.OpenSession(TDE.Credentials, technician.Password);
			}
			TDE.Security = SecurityFactory.GetInstance(TDE.Credentials);
			TDE.Licensing = LicensingFactory.GetInstance(TDE.Credentials);
			// The server's share (appSetting "ShareDirectory", default "share" beside the client) holds the client set-up.
			DirectoryInfo share = new DirectoryInfo(System.Configuration.ConfigurationManager.AppSettings["ShareDirectory"] ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "share"));
			TDE.ProductDeploymentValues = new ProductDeploymentValues { ShareDirectory = share, ClientSetupShareDirectory = Path.Combine(share.FullName, "ClientSetup") };
			TDE.IsClientRunningOnServerHost = true;
			TDE.IsRunning = true;
		}
	}
}
