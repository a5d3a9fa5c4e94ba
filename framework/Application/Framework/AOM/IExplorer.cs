namespace BrariVan.Application.Framework.AOM
{
	using System.Windows.Forms;

	/// <summary>
	/// A module's explorer: the browse area of the main window, the panel it adds to the navigation
	/// bar, and the commands it offers. The host calls <see cref="Initialize"/> once, then
	/// <see cref="Activate"/>/<see cref="Deactivate"/> as the user switches modules, and <see cref="Close"/>.
	/// </summary>
	public interface IExplorer
	{
		/// <summary>Gets the module of the explorer.</summary>
		ApplicationModule Module { get; }

		/// <summary>Gets the command bars of the window the explorer is in.</summary>
		CommandBarCollection CommandBars { get; }

		/// <summary>Gets the window the explorer is in.</summary>
		Form ParentForm { get; }

		/// <summary>Gets the control shown in the browse area.</summary>
		UserControl BrowseControl { get; }

		/// <summary>Gets the grid of the browse area, or null.</summary>
		object BrowseGrid { get; }

		/// <summary>Gets the control the explorer shows in the navigation bar.</summary>
		UserControl NavigationBarPanel { get; }

		/// <summary>Gets the explorer's item in the navigation bar.</summary>
		NavigationBarItem NavigationBarItem { get; }

		/// <summary>Gets the commands the explorer offers, by name.</summary>
		ApplicationCommandCollection ExplorerCommands { get; }

		/// <summary>Gets the observers of <see cref="ExplorerCommands"/>, by command name.</summary>
		CommandObserverCollection ExplorerCommandObservers { get; }

		/// <summary>Gets the entities shown.</summary>
		EntityCollection Entities { get; }

		/// <summary>Gets the selected entities.</summary>
		EntityCollection SelectedEntities { get; }

		/// <summary>Gets the views of the explorer.</summary>
		ExplorerViewCollection Views { get; }

		/// <summary>Sets up the explorer's commands and navigation bar panel.</summary>
		void Initialize();

		/// <summary>Shows the explorer: its menu items, tool bars and browse control.</summary>
		void Activate();

		/// <summary>Removes the explorer's menu items and tool bars.</summary>
		void Deactivate();

		/// <summary>Closes the explorer.</summary>
		void Close();
	}
}
