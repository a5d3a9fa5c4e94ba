namespace BrariVan.Application.Framework.AOM
{
	/// <summary>
	/// A bar of commands of a main window (menu bar, navigation bar).
	/// </summary>
	public abstract class CommandBar
	{
		private readonly CommandBarName _name;

		/// <summary>Creates the bar <paramref name="name"/>.</summary>
		protected CommandBar(CommandBarName name)
		{
			_name = name;
		}

		/// <summary>Gets the bar name.</summary>
		public CommandBarName Name
		{
			get { return _name; }
		}
	}
}
