// Stands in for DevExpress XtraEditors (RepositoryItemTextEdit).
namespace DevExpress.XtraEditors.Repository
{
	using System.Windows.Forms;
	using DevExpress.XtraEditors.Mask;

	/// <summary>Settings of a text editor.</summary>
	public class RepositoryItemTextEdit : RepositoryItem
	{
		/// <summary>Input mask.</summary>
		public MaskProperties Mask { get; } = new MaskProperties();

		/// <summary>The mask text (same as Mask.EditMask).</summary>
		public string EditMask { get { return Mask.EditMask; } set { Mask.EditMask = value; OnPropertiesChanged(); } }

		/// <summary>Longest text; 0 for no limit.</summary>
		public int MaxLength { get; set; }

		/// <summary>Character shown instead of each typed one.</summary>
		public char PasswordChar { get; set; }
	}
}
