// How the host (the technician client, client/) drives the AOM:
//
//   TDE.Credentials = credentials;                       // the signed-in technician
//   TDE.Session = new TechnicianSession(...);
//   TDE.Security = SecurityFactory.GetInstance(TDE.Credentials);
//   TDE.Licensing = LicensingFactory.GetInstance(TDE.Credentials);
//   TDE.ProductDeploymentValues = new ProductDeploymentValues { ShareDirectory = ..., ... };
//   TDE.ClientDataCacheRootPath = ...;                   // optional (default: local application data)
//   TDE.IsRunning = true;
//
//   Form window = new Form();
//   CommandBarCollection bars = TDE.CreateCommandBars(window);   // main menu bar (File, Edit, View,
//                                                                // Tools, Help) and navigation bar
//   window.MainMenuStrip = TDE.MainMenuBar.MenuStrip;  window.Controls.Add(TDE.MainMenuBar.MenuStrip);
//   window.Controls.Add(TDE.MainNavigationBar.Control);          // e.g. docked left
//   TDE.ActiveExplorerChanged += (s, e) => { /* show e.Explorer.BrowseControl in the browse area */ };
//
//   TDE.LoadAddIn(new AdministrationAddIn());   // TDE.AddIns.Add, addIn.Initialize(), addIn.LoadModules(),
//                                               // then per module: RegisterSecureableOperations(),
//                                               // Initialize() (InitializeCore + LoadCommands),
//                                               // AddCommonMenuItems(bars), CreateNavigationBarItem()
//   Clicking a navigation bar item calls TDE.ActivateModule(module): the module's CreateExplorer
//   explorer is created once, initialised, and activated (BeforeActiveExplorerChanged,
//   previous explorer deactivated, ActiveExplorerChanged). Activate one at start too (e.g. the
//   first item of TDE.MainNavigationBar.Items): Help > Getting Started needs TDE.ActiveExplorer.
//   At exit (the main window's FormClosed): TDE.UnloadAddIns().
//
// The add-in's guided tasks start on the main window (GuidedTaskListControl passes FindForm() as
// IGuidedStepHost) and look it up by the type name
// "BrariVan.Application.TechnicianClient.TechnicianClient.ConsoleWindow": name the main window
// class so and let it implement BrariVan.Application.Framework.WinForms.IGuidedStepHost.
// Dialogs go through TDE.ShowDialog/ShowErrorDialog; a host without a screen (tests) sets
// TDE.MessageHandler to answer them.
namespace BrariVan.Application.Framework.AOM
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Windows.Forms;

	using BrariVan.Application.Framework.AOM.IO;
	using BrariVan.Application.Framework.ClientCaching;
	using BrariVan.Application.Framework.ErrorHandling;
	using BrariVan.Application.Framework.ExceptionReporting;
	using BrariVan.Application.Framework.Properties;
	using BrariVan.Application.Framework.UI;
	using BrariVan.Core.ClientSession;
	using BrariVan.Core.Credential;
	using BrariVan.Core.Localization;
	using BrariVan.Framework.ErrorHandling;

	/// <summary>
	/// The technician client's environment: who is signed in, security and licensing, the loaded
	/// add-ins and modules, the explorers and the client cache. The host fills it (see the top of this file).
	/// </summary>
	public static class TDE
	{
		#region Fields

		private static readonly ApplicationAddInCollection _addIns = new ApplicationAddInCollection();
		private static readonly ApplicationModuleCollection _modules = new ApplicationModuleCollection();
		private static readonly ClientCache _cache = new ClientCache();
		private static readonly List<IExplorer> _explorers = new List<IExplorer>();
		private static IExplorer _activeExplorer;
		private static string _clientDataCacheRootPath;
		private static Version _productVersion;
		private static bool _unloading;

		#endregion

		#region Events

		/// <summary>Raised before another explorer becomes active; the event data name that explorer.</summary>
		public static event EventHandler<ExplorerEventArgs> BeforeActiveExplorerChanged;

		/// <summary>Raised after an explorer became active; the event data name it.</summary>
		public static event EventHandler<ExplorerEventArgs> ActiveExplorerChanged;

		/// <summary>Raised when the technician saved new preferences (<see cref="TechPreferencesChanged"/>).</summary>
		public static event EventHandler TechnicianPreferencesChanged;

		#endregion

		#region Properties filled by the host

		/// <summary>Gets or sets the signed-in technician's credentials.</summary>
		public static SecurityCredentials Credentials { get; set; }

		/// <summary>Gets or sets the client session.</summary>
		public static TechnicianSession Session { get; set; }

		/// <summary>Gets or sets the security service of the signed-in technician.</summary>
		public static BrariVan.Core.Security.Security Security { get; set; }

		/// <summary>Gets or sets the licensing service.</summary>
		public static BrariVan.Core.Licensing.Licensing Licensing { get; set; }

		/// <summary>Gets or sets where the product is deployed.</summary>
		public static ProductDeploymentValues ProductDeploymentValues { get; set; }

		/// <summary>Gets or sets whether the client runs (false while designers or tests build controls).</summary>
		public static bool IsRunning { get; set; }

		/// <summary>Gets or sets whether the client runs on the product's server machine.</summary>
		public static bool IsClientRunningOnServerHost { get; set; }

		/// <summary>Gets or sets the root directory of the client's data cache (created when read).</summary>
		public static string ClientDataCacheRootPath
		{
			get
			{
				if (_clientDataCacheRootPath == null)
				{
					_clientDataCacheRootPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), Path.Combine("BrariVan", "ClientCache"));
				}
				return ClientDirectory.EnsureExists(_clientDataCacheRootPath);
			}
			set { _clientDataCacheRootPath = value; }
		}

		/// <summary>Gets or sets the product version (default: the framework's version).</summary>
		public static Version ProductVersion
		{
			get { return _productVersion ?? typeof(TDE).Assembly.GetName().Version; }
			set { _productVersion = value; }
		}

		/// <summary>
		/// Gets or sets what answers <see cref="ShowDialog(string, string, MessageBoxButtons, MessageBoxIcon)"/>
		/// (text, caption, buttons, icon); null shows a message box.
		/// </summary>
		public static Func<string, string, MessageBoxButtons, MessageBoxIcon, DialogResult> MessageHandler { get; set; }

		#endregion

		#region Other properties

		/// <summary>Gets the loaded add-ins by key.</summary>
		public static ApplicationAddInCollection AddIns
		{
			get { return _addIns; }
		}

		/// <summary>Gets the modules of all add-ins by key.</summary>
		public static ApplicationModuleCollection Modules
		{
			get { return _modules; }
		}

		/// <summary>Gets the client cache: objects shared by key for the session (e.g. open windows).</summary>
		public static ClientCache Cache
		{
			get { return _cache; }
		}

		/// <summary>Gets the explorers in the order they were created.</summary>
		public static List<IExplorer> Explorers
		{
			get { return _explorers; }
		}

		/// <summary>Gets the active explorer, or null.</summary>
		public static IExplorer ActiveExplorer
		{
			get { return _activeExplorer; }
		}

		/// <summary>Gets or sets the active window: the active explorer or an <see cref="IEditor"/>.</summary>
		public static object ActiveWindow { get; set; }

		/// <summary>Gets the command bars of the main window (<see cref="CreateCommandBars"/>).</summary>
		public static CommandBarCollection CommandBars { get; private set; }

		/// <summary>Gets the main menu bar of the main window.</summary>
		public static MainMenuBar MainMenuBar
		{
			get { return CommandBars == null ? null : (MainMenuBar)CommandBars[CommandBarName.MainMenuBar]; }
		}

		/// <summary>Gets the navigation bar of the main window.</summary>
		public static MainNavigationBar MainNavigationBar
		{
			get { return CommandBars == null ? null : (MainNavigationBar)CommandBars[CommandBarName.MainNavigationBar]; }
		}

		/// <summary>Gets the localizer of the product's texts.</summary>
		public static Localizer Localizer
		{
			get { return BrariVan.Core.Localization.Localization.GetDefaultLocalizer(); }
		}

		#endregion

		#region Host methods

		/// <summary>
		/// Creates the command bars of <paramref name="mainWindow"/>: a main menu bar with the File, Edit,
		/// View, Tools and Help menus, and a navigation bar whose items activate their module.
		/// </summary>
		public static CommandBarCollection CreateCommandBars(Form mainWindow)
		{
			CommandBarCollection bars = new CommandBarCollection(mainWindow);
			MainMenuBar menuBar = new MainMenuBar();
			menuBar.Add("File", FrameworkLabels.FileMenu);
			menuBar.Add("Edit", FrameworkLabels.EditMenu);
			menuBar.Add("View", FrameworkLabels.ViewMenu);
			menuBar.Add("Tools", FrameworkLabels.ToolsMenu);
			menuBar.Add("Help", FrameworkLabels.HelpMenu);
			bars.Add(menuBar);

			MainNavigationBar navigationBar = new MainNavigationBar();
			navigationBar.ItemClicked += delegate(object sender, ItemEventArgs e)
			{
				ActivateModule(((NavigationBarItem)e.Item).Module);
			};
			bars.Add(navigationBar);

			CommandBars = bars;
			return bars;
		}

		/// <summary>
		/// Loads <paramref name="addIn"/>: registers it, initialises it, loads its modules and sets
		/// each one up (operations, commands, common menu items, navigation bar item).
		/// </summary>
		public static void LoadAddIn(ApplicationAddIn addIn)
		{
			_addIns.Add(addIn);
			addIn.Initialize();
			addIn.LoadModules();

			foreach (ApplicationModule module in new List<ApplicationModule>(addIn.Modules.Values))
			{
				module.RegisterSecureableOperations();
				module.Initialize();
				if (CommandBars != null)
				{
					module.AddCommonMenuItems(CommandBars);
				}

				NavigationBarItem item = module.IsVisible ? module.CreateNavigationBarItem() : null;
				if (item != null && MainNavigationBar != null)
				{
					MainNavigationBar.Add(item);
				}
			}
		}

		/// <summary>
		/// Activates the explorer of <paramref name="module"/>, creating it on first use; returns it,
		/// or null when the module has none.
		/// </summary>
		public static IExplorer ActivateModule(ApplicationModule module)
		{
			IExplorer explorer = _explorers.Find(delegate(IExplorer each) { return each.Module == module; });
			if (explorer == null)
			{
				explorer = module.CreateExplorer(CommandBars);
				if (explorer == null)
				{
					return null;
				}
				explorer.Initialize();
				_explorers.Add(explorer);
			}

			ActivateExplorer(explorer);
			return explorer;
		}

		/// <summary>Makes <paramref name="explorer"/> the active explorer.</summary>
		public static void ActivateExplorer(IExplorer explorer)
		{
			if (explorer == null || explorer == _activeExplorer)
			{
				return;
			}

			Raise(BeforeActiveExplorerChanged, explorer);
			if (_activeExplorer != null)
			{
				_activeExplorer.Deactivate();
			}

			_activeExplorer = explorer;
			ActiveWindow = explorer;
			explorer.Activate();
			if (MainNavigationBar != null && explorer.NavigationBarItem != null)
			{
				MainNavigationBar.Select(explorer.NavigationBarItem);
			}
			Raise(ActiveExplorerChanged, explorer);
		}

		/// <summary>Closes the explorers and disposes the add-ins.</summary>
		public static void UnloadAddIns()
		{
			// An explorer closing its window may bring the host back here.
			if (_unloading)
			{
				return;
			}
			_unloading = true;

			if (_activeExplorer != null)
			{
				_activeExplorer.Deactivate();
				_activeExplorer = null;
				ActiveWindow = null;
			}
			IExplorer[] explorers = _explorers.ToArray();
			_explorers.Clear();
			foreach (IExplorer explorer in explorers)
			{
				explorer.Close();
			}

			foreach (ApplicationAddIn addIn in new List<ApplicationAddIn>(_addIns.Values))
			{
				addIn.Dispose();
			}
			_addIns.Clear();
			_unloading = false;
		}

		/// <summary>Tells the client the technician's preferences changed.</summary>
		public static void TechPreferencesChanged()
		{
			EventHandler handler = TechnicianPreferencesChanged;
			if (handler != null)
			{
				handler(null, EventArgs.Empty);
			}
		}

		#endregion

		#region Dialogs

		/// <summary>Shows a message with an OK button.</summary>
		public static DialogResult ShowDialog(string text, string caption)
		{
			return ShowDialog(text, caption, MessageBoxButtons.OK, MessageBoxIcon.None);
		}

		/// <summary>Shows a message and returns the button the user chose.</summary>
		public static DialogResult ShowDialog(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			Func<string, string, MessageBoxButtons, MessageBoxIcon, DialogResult> handler = MessageHandler;
			if (handler != null)
			{
				return handler(text, caption, buttons, icon);
			}

			return MessageBoxDisplay.Show(text, caption, buttons, icon);
		}

		/// <summary>Shows (and logs) an error.</summary>
		public static void ShowErrorDialog(Exception error)
		{
			ShowErrorDialog(error, null);
		}

		/// <summary>Shows (and logs) an error that happened while doing what <paramref name="code"/> names.</summary>
		public static void ShowErrorDialog(Exception error, ErrorCode code, params object[] parameters)
		{
			string text = ErrorMessageBuilder.Build(error, code, parameters);
			ExceptionReporter.Report(error, text);
			ShowDialog(text, ErrorCaption(code ?? ErrorMessageBuilder.CodeOf(error)), MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		/// <summary>Shows (and logs) the error <paramref name="code"/>.</summary>
		public static void ShowErrorDialog(ErrorCode code, params object[] parameters)
		{
			string text = code.FormatMessage(parameters);
			ExceptionReporter.Report(null, text);
			ShowDialog(text, ErrorCaption(code), MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		#endregion

		#region Framework helpers

		/// <summary>Gets the text of the label <paramref name="metadataId"/>.</summary>
		internal static string GetLabel(int metadataId)
		{
			return Localizer.GetLabelLocalized(metadataId);
		}

		private static string ErrorCaption(ErrorCode code)
		{
			return code == null ? FrameworkLabels.ErrorCaption : FrameworkLabels.ErrorCaption + " " + code.Code;
		}

		private static void Raise(EventHandler<ExplorerEventArgs> handler, IExplorer explorer)
		{
			if (handler != null)
			{
				handler(null, new ExplorerEventArgs(explorer));
			}
		}

		#endregion
	}
}
