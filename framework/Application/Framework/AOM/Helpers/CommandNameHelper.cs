namespace BrariVan.Application.Framework.AOM.Helpers
{
	using System;

	/// <summary>
	/// Finds the name a command class handles (its <see cref="CommandHandlerAttribute"/>).
	/// </summary>
	public static class CommandNameHelper
	{
		/// <summary>
		/// Gets the name <paramref name="commandType"/> (or its nearest base) is marked with, or null.
		/// </summary>
		public static string GetCommandName(Type commandType)
		{
			for (Type type = commandType; type != null; type = type.BaseType)
			{
				CommandHandlerAttribute attribute = (CommandHandlerAttribute)Attribute.GetCustomAttribute(type, typeof(CommandHandlerAttribute), false);
				if (attribute != null)
				{
					return attribute.Name;
				}
			}
			return null;
		}
	}
}
