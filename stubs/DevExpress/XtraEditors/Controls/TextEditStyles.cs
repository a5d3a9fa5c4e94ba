// Stands in for DevExpress XtraEditors (TextEditStyles).
namespace DevExpress.XtraEditors.Controls
{
	/// <summary>Whether an editor's text may be typed.</summary>
	public enum TextEditStyles
	{
		/// <summary>Typed freely.</summary>
		Standard,
		/// <summary>Chosen from the list only.</summary>
		DisableTextEditor,
		/// <summary>Not shown.</summary>
		HideTextEditor
	}
}
