namespace BrariVan.Application.Framework.WinForms
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using BrariVan.Application.Framework.AOM;
	using BrariVan.Application.Framework.WinForms.AOM;

	/// <summary>
	/// The base of a module's explorer. The host calls <see cref="Initialize"/>, <see cref="Activate"/>,
	/// <see cref="Deactivate"/> and <see cref="Close"/>; derived explorers do their part in the <c>…Core</c> methods,
	/// add their commands to <see cref="ExplorerCommands"/> and their menu items with <see cref="RegisterMenuItem(MenuBarItem, string, int, Image, string, EventHandler, Keys)"/>.
	/// </summary>
	public abstract class BrariVanApplicationExplorer : IExplorer, IDisposable
	{
		#region Fields

		/// <summary>Shows the explorer's tool strips in the main window.</summary>
		protected readonly ToolbarManager _toolbarManager;

		private readonly ApplicationModule _module;
		private readonly CommandBarCollection _commandBars;
		private readonly ApplicationCommandCollection _explorerCommands = new ApplicationCommandCollection();
		private readonly CommandObserverCollection _explorerCommandObservers = new CommandObserverCollection();
		private bool _disposed;

		#endregion

		#region Constructors

		/// <summary>Creates the explorer of <paramref name="module"/> in the window of <paramref name="commandBars"/>.</summary>
		protected BrariVanApplicationExplorer(ApplicationModule module, CommandBarCollection commandBars)
		{
			_module = module;
			_commandBars = commandBars;
			_toolbarManager = new ToolbarManager(this);
		}

		#endregion

		#region Properties

		/// <summary>The module of the explorer.</summary>
		public ApplicationModule Module
		{
			get { return _module; }
		}

		/// <summary>The command bars of the window the explorer is in.</summary>
		public CommandBarCollection CommandBars
		{
			get { return _commandBars; }
		}

		/// <summary>The window the explorer is in.</summary>
		public Form ParentForm
		{
			get { return _commandBars == null ? null : _commandBars.ParentForm; }
		}

		/// <summary>The help map id passed when the explorer's help is asked for.</summary>
		public int HelpContextId { get; set; }

		/// <summary>The explorer's item in the navigation bar.</summary>
		public NavigationBarItem NavigationBarItem { get; protected set; }

		/// <summary>The commands the explorer offers, by name.</summary>
		public ApplicationCommandCollection ExplorerCommands
		{
			get { return _explorerCommands; }
		}

		/// <summary>The observers of <see cref="ExplorerCommands"/>, by command name.</summary>
		public CommandObserverCollection ExplorerCommandObservers
		{
			get { return _explorerCommandObservers; }
		}

		/// <summary>The control shown in the browse area.</summary>
		public abstract UserControl BrowseControl { get; }

		/// <summary>The grid of the browse area, or null.</summary>
		public abstract object BrowseGrid { get; }

		/// <summary>The control shown in the navigation bar.</summary>
		public abstract UserControl NavigationBarPanel { get; }

		/// <summary>The entities shown.</summary>
		public abstract EntityCollection Entities { get; }

		/// <summary>The selected entities.</summary>
		public abstract EntityCollection SelectedEntities { get; }

		/// <summary>The views of the explorer.</summary>
		public abstract ExplorerViewCollection Views { get; }

		#endregion

		#region IExplorer

		/// <summary>Sets up the explorer.</summary>
		public void Initialize()
		{
			InitializeCore();
		}

		/// <summary>Shows the explorer's menu items, tool bars and browse control.</summary>
		public void Activate()
		{
			ActivateCore();
		}

		/// <summary>Removes the explorer's menu items and tool bars.</summary>
		public void Deactivate()
		{
			DeactivateCore();
		}

		/// <summary>Closes the explorer.</summary>
		public void Close()
		{
			CloseCore();
		}

		/// <summary>Sets up the explorer's commands and navigation bar panel.</summary>
		protected abstract void InitializeCore();

		/// <summary>Adds the explorer's menu items and tool bars.</summary>
		protected abstract void ActivateCore();

		/// <summary>Removes the explorer's menu items and tool bars.</summary>
		protected abstract void DeactivateCore();

		/// <summary>Closes the explorer; by default it is disposed.</summary>
		protected virtual void CloseCore()
		{
			Dispose();
		}

		#endregion

		#region Commands and menus

		/// <summary>Executes the explorer command <paramref name="commandName"/>.</summary>
		public void ExecuteCommand(string commandName)
		{
			ApplicationCommand command = _explorerCommands[commandName];
			if (command != null)
				command.Execute(this);
		}

		/// <summary>Asks for the explorer's help (<see cref="HelpContextId"/>).</summary>
		public virtual void OnHelp(object sender, EventArgs e)
		{
			BrariVanForm.RaiseApplicationHelpRequested(ParentForm, HelpContextId);
		}

		/// <summary>Adds a menu item that runs <paramref name="handler"/> and follows the state of command <paramref name="commandName"/>.</summary>
		protected MenuBarItem RegisterMenuItem(MenuBarItem menu, string key, int metadataId, Image image, string commandName, EventHandler handler, Keys shortcutKeys)
		{
			return RegisterMenuItem(menu, key, metadataId, image, commandName, handler, shortcutKeys, -1);
		}

		/// <summary>Adds, at <paramref name="index"/>, a menu item that runs <paramref name="handler"/> and follows the state of command <paramref name="commandName"/>.</summary>
		protected MenuBarItem RegisterMenuItem(MenuBarItem menu, string key, int metadataId, Image image, string commandName, EventHandler handler, Keys shortcutKeys, int index)
		{
			MenuBarItem item = index < 0 ? menu.Add(key, metadataId, image) : menu.Add(key, metadataId, image, index);
			item.ShortcutKeys = shortcutKeys;
			item.MenuItem.Click += handler;
			CommandObserver observer;
			if (_explorerCommandObservers.TryGetValue(commandName, out observer))
				observer.Add(item.MenuItem);
			return item;
		}

		/// <summary>Removes a menu item added by <see cref="RegisterMenuItem(MenuBarItem, string, int, Image, string, EventHandler, Keys)"/>.</summary>
		protected void UnRegisterMenuItem(MenuBarItem menu, string key, string commandName, EventHandler handler)
		{
			MenuBarItem item = menu[key];
			if (item == null)
				return;
			item.MenuItem.Click -= handler;
			CommandObserver observer;
			if (_explorerCommandObservers.TryGetValue(commandName, out observer))
				observer.Remove(item.MenuItem);
			menu.Remove(key);
		}

		#endregion

		#region Dispose

		/// <summary>Releases the explorer.</summary>
		public void Dispose()
		{
			if (_disposed)
				return;
			_disposed = true;
			DisposeCore();
			GC.SuppressFinalize(this);
		}

		/// <summary>Releases the tool bars and the command observers.</summary>
		protected virtual void DisposeCore()
		{
			_toolbarManager.CleanUp();
			_explorerCommandObservers.Dispose();
		}

		#endregion
	}
}
