// Stands in for DevExpress XtraEditors (RepositoryItemLookUpEdit).
namespace DevExpress.XtraEditors.Repository
{
	/// <summary>Settings of a look-up editor with a drop-down list.</summary>
	public class RepositoryItemLookUpEdit : RepositoryItemLookUpEditBase
	{
	}
}
