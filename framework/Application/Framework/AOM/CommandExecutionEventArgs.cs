namespace BrariVan.Application.Framework.AOM
{
	using System.ComponentModel;

	/// <summary>
	/// Event data of a command execution; setting <see cref="CancelEventArgs.Cancel"/> stops it.
	/// </summary>
	public class CommandExecutionEventArgs : CancelEventArgs
	{
		private readonly string _name;

		/// <summary>Creates the event data for the command <paramref name="name"/>.</summary>
		public CommandExecutionEventArgs(string name)
		{
			_name = name;
		}

		/// <summary>Gets the command name.</summary>
		public string Name
		{
			get { return _name; }
		}
	}
}
