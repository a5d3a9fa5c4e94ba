// Stands in for DevExpress XtraEditors (MaskType).
namespace DevExpress.XtraEditors.Mask
{
	/// <summary>Kinds of input masks.</summary>
	public enum MaskType
	{
		/// <summary>No mask.</summary>
		None,
		/// <summary>Date and time format.</summary>
		DateTime,
		/// <summary>Numeric format.</summary>
		Numeric,
		/// <summary>Regular expression.</summary>
		RegEx,
		/// <summary>Simple placeholder mask.</summary>
		Simple
	}
}
