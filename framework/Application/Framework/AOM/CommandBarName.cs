namespace BrariVan.Application.Framework.AOM
{
	/// <summary>
	/// The command bars of a main window. Several names denote the same bar.
	/// </summary>
	public enum CommandBarName
	{
		/// <summary>The main menu bar (<see cref="AOM.MainMenuBar"/>).</summary>
		MainMenuBar = 0,

		/// <summary>The main menu bar.</summary>
		Menu = MainMenuBar,

		/// <summary>The main menu bar.</summary>
		MenuBar = MainMenuBar,

		/// <summary>The navigation bar (<see cref="AOM.MainNavigationBar"/>).</summary>
		MainNavigationBar = 1,

		/// <summary>The navigation bar.</summary>
		NavigationBar = MainNavigationBar,

		/// <summary>The navigation bar.</summary>
		MainNavigation = MainNavigationBar
	}
}
