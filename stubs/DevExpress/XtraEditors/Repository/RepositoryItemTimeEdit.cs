// Stands in for DevExpress XtraEditors (RepositoryItemTimeEdit).
namespace DevExpress.XtraEditors.Repository
{
	/// <summary>Settings of a time editor.</summary>
	public class RepositoryItemTimeEdit : RepositoryItemButtonEdit
	{
	}
}
