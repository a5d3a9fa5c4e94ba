// Stands in for DevExpress XtraGrid (RepositoryItemGridLookUpEdit).
namespace DevExpress.XtraGrid.Repository
{
	using DevExpress.XtraEditors.Repository;
	using DevExpress.XtraGrid.Views.Grid;

	/// <summary>Settings of a look-up editor whose drop-down is a grid view.</summary>
	public class RepositoryItemGridLookUpEdit : RepositoryItemLookUpEditBase
	{
		private GridView _view = new GridView();

		/// <summary>The drop-down's view: its columns choose what the list shows.</summary>
		public GridView View { get { return _view; } set { _view = value ?? new GridView(); } }
	}
}
