namespace BrariVan.Application.Framework.AOM
{
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// A module's entry in the <see cref="MainNavigationBar"/>: its name and image, and the control
	/// (<see cref="ContainerControl"/>) the module's explorer shows in the bar while it is selected.
	/// </summary>
	public class NavigationBarItem
	{
		private readonly ApplicationModule _module;
		private readonly Icon _icon;

		/// <summary>Creates the item of <paramref name="module"/> with <paramref name="icon"/>.</summary>
		public NavigationBarItem(ApplicationModule module, Icon icon)
		{
			_module = module;
			_icon = icon;
		}

		/// <summary>Gets the module.</summary>
		public ApplicationModule Module
		{
			get { return _module; }
		}

		/// <summary>Gets the item key: the module name.</summary>
		public string Key
		{
			get { return _module.Name; }
		}

		/// <summary>Gets the text: the module's localised name.</summary>
		public string Text
		{
			get { return _module.LocalizedName; }
		}

		/// <summary>Gets the icon.</summary>
		public Icon Icon
		{
			get { return _icon; }
		}

		/// <summary>Gets or sets the control shown in the bar while the item is selected.</summary>
		public Control ContainerControl { get; set; }
	}
}
