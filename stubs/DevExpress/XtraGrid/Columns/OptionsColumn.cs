// Stands in for DevExpress XtraGrid (OptionsColumn).
namespace DevExpress.XtraGrid.Columns
{
	using DevExpress.Utils;

	/// <summary>What a user may do with a column.</summary>
	public class OptionsColumn
	{
		private bool _allowSize = true;
		private bool _showCaption = true;

		/// <summary>Called when an option the header shows changes.</summary>
		internal System.Action Changed { get; set; }

		/// <summary>Cells may be edited.</summary>
		public bool AllowEdit { get; set; } = true;

		/// <summary>Cells are read only.</summary>
		public bool ReadOnly { get; set; }

		/// <summary>The cell editor may take focus.</summary>
		public bool AllowFocus { get; set; } = true;

		/// <summary>The column may be sorted by clicking its header.</summary>
		public DefaultBoolean AllowSort { get; set; } = DefaultBoolean.Default;

		/// <summary>The column may be resized.</summary>
		public bool AllowSize { get { return _allowSize; } set { _allowSize = value; Changed?.Invoke(); } }

		/// <summary>The column may be moved.</summary>
		public bool AllowMove { get; set; } = true;

		/// <summary>The header shows the caption.</summary>
		public bool ShowCaption { get { return _showCaption; } set { _showCaption = value; Changed?.Invoke(); } }
	}
}
