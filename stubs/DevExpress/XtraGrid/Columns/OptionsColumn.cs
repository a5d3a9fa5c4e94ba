// Stands in for DevExpress XtraGrid (OptionsColumn).
namespace DevExpress.XtraGrid.Columns
{
	using DevExpress.Utils;

	/// <summary>What a user may do with a column.</summary>
	public class OptionsColumn
	{
		/// <summary>Cells may be edited.</summary>
		public bool AllowEdit { get; set; } = true;

		/// <summary>Cells are read only.</summary>
		public bool ReadOnly { get; set; }

		/// <summary>The cell editor may take focus.</summary>
		public bool AllowFocus { get; set; } = true;

		/// <summary>The column may be sorted by clicking its header.</summary>
		public DefaultBoolean AllowSort { get; set; } = DefaultBoolean.Default;

		/// <summary>The column may be resized.</summary>
		public bool AllowSize { get; set; } = true;

		/// <summary>The column may be moved.</summary>
		public bool AllowMove { get; set; } = true;

		/// <summary>The header shows the caption.</summary>
		public bool ShowCaption { get; set; } = true;
	}
}
