// Stands in for DevExpress XtraTreeList (TreeListOptionsBehavior).
namespace DevExpress.XtraTreeList
{
	/// <summary>How a tree list behaves.</summary>
	public class TreeListOptionsBehavior
	{
		/// <summary>Cells may be edited.</summary>
		public bool Editable { get; set; } = true;
	}
}
