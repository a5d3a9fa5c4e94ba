namespace BrariVan.Application.Framework.AOM
{
	using System;

	/// <summary>
	/// Names the command a class handles; the command is registered and executed by that name.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
	public sealed class CommandHandlerAttribute : Attribute
	{
		private readonly string _name;
		private readonly string _description;

		/// <summary>Names the handled command.</summary>
		public CommandHandlerAttribute(string name)
			: this(name, null)
		{
		}

		/// <summary>Names the handled command and describes it.</summary>
		public CommandHandlerAttribute(string name, string description)
		{
			_name = name;
			_description = description;
		}

		/// <summary>Gets the command name.</summary>
		public string Name
		{
			get { return _name; }
		}

		/// <summary>Gets the description, or null.</summary>
		public string Description
		{
			get { return _description; }
		}
	}
}
