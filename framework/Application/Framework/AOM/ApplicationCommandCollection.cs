namespace BrariVan.Application.Framework.AOM
{
	using System.Collections;
	using System.Collections.Generic;

	/// <summary>
	/// Commands by name, in the order they were added; an unknown name gives null.
	/// </summary>
	public class ApplicationCommandCollection : IEnumerable<ApplicationCommand>
	{
		private readonly List<ApplicationCommand> _commands = new List<ApplicationCommand>();
		private readonly Dictionary<string, ApplicationCommand> _byName = new Dictionary<string, ApplicationCommand>();

		/// <summary>Gets the command named <paramref name="name"/>, or null.</summary>
		public ApplicationCommand this[string name]
		{
			get
			{
				ApplicationCommand command;
				_byName.TryGetValue(name, out command);
				return command;
			}
		}

		/// <summary>Gets the number of commands.</summary>
		public int Count
		{
			get { return _commands.Count; }
		}

		/// <summary>Adds <paramref name="command"/> under its name, replacing a command of the same name.</summary>
		public void Add(ApplicationCommand command)
		{
			ApplicationCommand existing = this[command.Name];
			if (existing != null)
			{
				_commands.Remove(existing);
			}
			_commands.Add(command);
			_byName[command.Name] = command;
		}

		/// <summary>Removes the command named <paramref name="name"/>.</summary>
		public bool Remove(string name)
		{
			ApplicationCommand command = this[name];
			if (command == null)
			{
				return false;
			}
			_byName.Remove(name);
			return _commands.Remove(command);
		}

		/// <summary>Gets whether a command named <paramref name="name"/> is there.</summary>
		public bool Contains(string name)
		{
			return _byName.ContainsKey(name);
		}

		/// <summary>Removes all commands.</summary>
		public void Clear()
		{
			_commands.Clear();
			_byName.Clear();
		}

		/// <summary>Runs <see cref="ApplicationCommand.ValidateCommandState"/> on every command.</summary>
		public void ValidateCommandsState()
		{
			foreach (ApplicationCommand command in _commands.ToArray())
			{
				command.ValidateCommandState();
			}
		}

		/// <summary>Enumerates the commands.</summary>
		public IEnumerator<ApplicationCommand> GetEnumerator()
		{
			return _commands.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
}
