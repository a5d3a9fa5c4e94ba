namespace BrariVan.Application.Framework.WinForms.Messaging
{
	/// <summary>
	/// Keeps the namespace of the client's messaging controls, which add-in files import (UserLicensePanel);
	/// the add-in uses no type of it.
	/// </summary>
	internal static class MessagingNamespace
	{
	}
}
