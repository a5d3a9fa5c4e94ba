namespace BrariVan.Application.Framework.AOM
{
	using System.Collections.Generic;
	using System.Windows.Forms;

	/// <summary>
	/// The main menu bar: the menus ("File", "Edit", "View", "Tools", "Help", …) by key, shown by
	/// the host as <see cref="MenuStrip"/>.
	/// </summary>
	public class MainMenuBar : CommandBar
	{
		private readonly MenuStrip _menuStrip = new MenuStrip();
		private readonly Dictionary<string, MenuBarItem> _menus = new Dictionary<string, MenuBarItem>();

		/// <summary>Creates an empty menu bar.</summary>
		public MainMenuBar()
			: base(CommandBarName.MainMenuBar)
		{
		}

		/// <summary>Gets the menu strip the host puts on its window.</summary>
		public MenuStrip MenuStrip
		{
			get { return _menuStrip; }
		}

		/// <summary>Gets the menu with <paramref name="key"/>, or null.</summary>
		public MenuBarItem this[string key]
		{
			get
			{
				MenuBarItem menu;
				_menus.TryGetValue(key, out menu);
				return menu;
			}
		}

		/// <summary>Adds a menu with <paramref name="key"/> labelled <paramref name="text"/> at the end.</summary>
		public MenuBarItem Add(string key, string text)
		{
			MenuBarItem menu = this[key];
			if (menu == null)
			{
				menu = new MenuBarItem(key, text, null);
				_menus.Add(key, menu);
				_menuStrip.Items.Add(menu.MenuItem);
			}
			return menu;
		}

		/// <summary>Adds a menu labelled with the text of <paramref name="metadataId"/>.</summary>
		public MenuBarItem Add(string key, int metadataId)
		{
			return Add(key, TDE.GetLabel(metadataId));
		}
	}
}
