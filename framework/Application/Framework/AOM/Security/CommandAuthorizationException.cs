namespace BrariVan.Application.Framework.AOM.Security
{
	using System;

	/// <summary>
	/// Thrown by a command's Validate… checks when the technician may not run it; the command shows
	/// the message and stops.
	/// </summary>
	[Serializable]
	public class CommandAuthorizationException : Exception
	{
		/// <summary>Creates the exception with the message shown to the user.</summary>
		public CommandAuthorizationException(string message)
			: base(message)
		{
		}
	}
}
