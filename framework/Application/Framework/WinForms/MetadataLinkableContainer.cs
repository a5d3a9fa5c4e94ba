namespace BrariVan.Application.Framework.WinForms
{
	/// <summary>
	/// A metadata container linked to a component that keeps its own metadata (an <see cref="IMetadataHost"/>,
	/// e.g. a tool strip inside a grid): applying it applies that component's entries as well.
	/// </summary>
	public class MetadataLinkableContainer : MetadataContainer
	{
	}
}
