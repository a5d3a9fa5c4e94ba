namespace BrariVan.Application.Framework.WinForms.PlugIns
{
	/// <summary>
	/// Keeps the namespace of the client's plug-in panels, which add-in files import (ValuePropositionPanel);
	/// the add-in uses no type of it.
	/// </summary>
	internal static class PlugInsNamespace
	{
	}
}
