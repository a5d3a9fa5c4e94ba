// Stands in for DevExpress XtraEditors (RepositoryItemLookUpEdit).
namespace DevExpress.XtraEditors.Repository
{
	using DevExpress.XtraEditors.Controls;

	/// <summary>Settings of a look-up editor with a columned drop-down list.</summary>
	public class RepositoryItemLookUpEdit : RepositoryItemLookUpEditBase
	{
		/// <summary>The columns of the drop-down.</summary>
		public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();

		/// <summary>The drop-down shows column headers.</summary>
		public bool ShowHeader { get; set; } = true;

		/// <summary>The drop-down shows a footer.</summary>
		public bool ShowFooter { get; set; } = true;

		/// <summary>The drop-down shows grid lines.</summary>
		public bool ShowLines { get; set; } = true;
	}
}
