namespace BrariVan.Application.Framework.AOM
{
	/// <summary>
	/// A window that edits one entity (as opposed to an <see cref="IExplorer"/>).
	/// </summary>
	public interface IEditor
	{
		/// <summary>Gets the edited entity.</summary>
		object Entity { get; }
	}
}
