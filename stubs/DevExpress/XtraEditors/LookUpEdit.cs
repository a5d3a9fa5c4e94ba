// Stands in for DevExpress XtraEditors (LookUpEdit).
namespace DevExpress.XtraEditors
{
	using DevExpress.XtraEditors.Repository;

	/// <summary>A look-up editor with a columned drop-down list.</summary>
	public class LookUpEdit : LookUpEditBase
	{
		/// <summary>The settings.</summary>
		public new RepositoryItemLookUpEdit Properties { get { return (RepositoryItemLookUpEdit)base.Properties; } }

		/// <inheritdoc/>
		protected override RepositoryItem CreateRepositoryItem()
		{
			return new RepositoryItemLookUpEdit();
		}
	}
}
