// Stands in for DevExpress XtraEditors (LabelAutoSizeMode).
namespace DevExpress.XtraEditors
{
	/// <summary>How a label sizes itself to its text.</summary>
	public enum LabelAutoSizeMode
	{
		/// <summary>The owner's default.</summary>
		Default,
		/// <summary>Not sized.</summary>
		None,
		/// <summary>Width and height follow the text.</summary>
		Horizontal,
		/// <summary>Height follows the wrapped text.</summary>
		Vertical
	}
}
