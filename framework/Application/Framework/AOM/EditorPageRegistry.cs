namespace BrariVan.Application.Framework.AOM
{
	using System.Collections.ObjectModel;

	/// <summary>
	/// The pages registered for an entity editor, in registration order.
	/// </summary>
	public class EditorPageRegistry : Collection<IEditorPage>
	{
	}
}
