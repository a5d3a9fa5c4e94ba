namespace BrariVan.Application.Framework.WinForms
{
	/// <summary>
	/// A metadata entry for a component that holds components of its own (a button bar, a tool strip, a grid):
	/// its <see cref="MetadataIds"/> are resolved inside <see cref="MetadataLeaf.ThisComponent"/>.
	/// </summary>
	public class MetadataContainer : MetadataLeaf
	{
		private readonly MetadataIdCollection _metadataIds = new MetadataIdCollection();

		/// <summary>The entries of the contained components.</summary>
		public MetadataIdCollection MetadataIds
		{
			get { return _metadataIds; }
		}
	}
}
