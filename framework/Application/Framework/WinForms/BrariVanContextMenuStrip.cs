namespace BrariVan.Application.Framework.WinForms
{
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>A context menu whose items show the localised texts of their metadata ids.</summary>
	public class BrariVanContextMenuStrip : ContextMenuStrip, IMetadataHost
	{
		private readonly MetadataIdCollection _metadataIds = new MetadataIdCollection();

		/// <summary>Creates the menu.</summary>
		public BrariVanContextMenuStrip()
		{
		}

		/// <summary>Creates the menu in <paramref name="container"/>.</summary>
		public BrariVanContextMenuStrip(IContainer container)
			: base(container)
		{
		}

		/// <summary>The metadata entries of the items.</summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public MetadataIdCollection MetadataIds
		{
			get { return _metadataIds; }
		}

		/// <summary>Resolves the metadata entries that only name their item.</summary>
		public void ConsolidateMetadataIds()
		{
			MetadataHelper.Consolidate(this, _metadataIds);
		}

		/// <summary>Shows the localised texts before the menu opens.</summary>
		protected override void OnOpening(CancelEventArgs e)
		{
			MetadataHelper.Apply(this, _metadataIds);
			base.OnOpening(e);
		}
	}
}
