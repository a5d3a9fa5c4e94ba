// Stands in for DevExpress XtraEditors (MaskProperties).
namespace DevExpress.XtraEditors.Mask
{
	/// <summary>An input mask (kept; the value's format follows it when UseMaskAsDisplayFormat).</summary>
	public class MaskProperties
	{
		/// <summary>The mask text, e.g. a .NET format string for numbers and dates.</summary>
		public string EditMask { get; set; } = string.Empty;

		/// <summary>Values are shown with the mask.</summary>
		public bool UseMaskAsDisplayFormat { get; set; }
	}
}
