namespace BrariVan.Application.Framework.WinForms
{
	/// <summary>A form, panel or control that keeps metadata entries for its components.</summary>
	public interface IMetadataHost
	{
		/// <summary>The metadata entries of the host's components.</summary>
		MetadataIdCollection MetadataIds { get; }

		/// <summary>Resolves the entries that name their component to the component itself.</summary>
		void ConsolidateMetadataIds();
	}
}
