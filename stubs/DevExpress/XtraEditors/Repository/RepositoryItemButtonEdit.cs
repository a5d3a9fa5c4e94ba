// Stands in for DevExpress XtraEditors (RepositoryItemButtonEdit).
namespace DevExpress.XtraEditors.Repository
{
	using DevExpress.XtraEditors.Controls;

	/// <summary>Settings of a text editor with buttons.</summary>
	public class RepositoryItemButtonEdit : RepositoryItemTextEdit
	{
		/// <summary>The buttons.</summary>
		public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
	}
}
