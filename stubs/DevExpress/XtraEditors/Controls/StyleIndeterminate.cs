// Stands in for DevExpress XtraEditors (StyleIndeterminate).
namespace DevExpress.XtraEditors.Controls
{
	/// <summary>How a check editor shows a null value.</summary>
	public enum StyleIndeterminate
	{
		/// <summary>As a grayed check.</summary>
		Inactive,
		/// <summary>As an unchecked box.</summary>
		Unchecked,
		/// <summary>As a grayed box.</summary>
		InactiveChecked
	}
}
