namespace BrariVan.Application.Framework.AOM
{
	using System.Windows.Forms;

	using BrariVan.Core.DataAccess;

	/// <summary>
	/// A page another module adds to an entity editor (e.g. a tab of the user dialog).
	/// </summary>
	public interface IEditorPage
	{
		/// <summary>Gets or sets the entity the editor edits.</summary>
		object EntityObject { get; set; }

		/// <summary>Gets the control shown as the page.</summary>
		UserControl UserControl { get; }

		/// <summary>Gets the page name.</summary>
		string PageName { get; }

		/// <summary>Gets the localised page title.</summary>
		string LocalizedPageName { get; }

		/// <summary>Gets the position the page wants among the editor's pages.</summary>
		int PositionIndex { get; }

		/// <summary>Gets whether the page holds unsaved changes.</summary>
		bool IsDirty { get; }

		/// <summary>Saves the page's changes in <paramref name="dbSession"/>.</summary>
		void Save(DBSession dbSession);
	}
}
