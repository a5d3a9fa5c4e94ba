// Stands in for DevExpress XtraTreeList (TreeListOptionsColumn).
namespace DevExpress.XtraTreeList.Columns
{
	/// <summary>What a user may do with a tree list column.</summary>
	public class TreeListOptionsColumn
	{
		/// <summary>Cells may be edited.</summary>
		public bool AllowEdit { get; set; } = true;

		/// <summary>The column may be sorted.</summary>
		public bool AllowSort { get; set; } = true;

		/// <summary>The cell may take focus.</summary>
		public bool AllowFocus { get; set; } = true;

		/// <summary>The column may be resized.</summary>
		public bool AllowSize { get; set; } = true;
	}
}
