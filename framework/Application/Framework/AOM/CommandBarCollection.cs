namespace BrariVan.Application.Framework.AOM
{
	using System.Collections.Generic;
	using System.Windows.Forms;

	/// <summary>
	/// The command bars of one main window (<see cref="ParentForm"/>), by name; a missing bar gives null.
	/// </summary>
	public class CommandBarCollection
	{
		private readonly Dictionary<CommandBarName, CommandBar> _bars = new Dictionary<CommandBarName, CommandBar>();
		private readonly Form _parentForm;

		/// <summary>Creates the bars of <paramref name="parentForm"/>.</summary>
		public CommandBarCollection(Form parentForm)
		{
			_parentForm = parentForm;
		}

		/// <summary>Gets the window the bars belong to.</summary>
		public Form ParentForm
		{
			get { return _parentForm; }
		}

		/// <summary>Gets the bar <paramref name="name"/>, or null.</summary>
		public CommandBar this[CommandBarName name]
		{
			get
			{
				CommandBar bar;
				_bars.TryGetValue(name, out bar);
				return bar;
			}
		}

		/// <summary>Adds <paramref name="bar"/> under its name (replacing a bar of that name).</summary>
		public void Add(CommandBar bar)
		{
			_bars[bar.Name] = bar;
		}
	}
}
