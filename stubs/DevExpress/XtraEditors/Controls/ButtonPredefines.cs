// Stands in for DevExpress XtraEditors (ButtonPredefines).
namespace DevExpress.XtraEditors.Controls
{
	/// <summary>Kinds of editor buttons.</summary>
	public enum ButtonPredefines
	{
		/// <summary>Drop-down arrow.</summary>
		Combo,
		/// <summary>Ellipsis.</summary>
		Ellipsis,
		/// <summary>Spin buttons.</summary>
		SpinUp,
		/// <summary>Spin buttons.</summary>
		SpinDown,
		/// <summary>Clear.</summary>
		Delete,
		/// <summary>A glyph of the owner's choice.</summary>
		Glyph
	}
}
