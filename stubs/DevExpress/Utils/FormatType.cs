// Stands in for DevExpress Utils (FormatType).
namespace DevExpress.Utils
{
	/// <summary>Kind of a display format.</summary>
	public enum FormatType
	{
		/// <summary>No formatting.</summary>
		None,
		/// <summary>Numeric.</summary>
		Numeric,
		/// <summary>Date and time.</summary>
		DateTime,
		/// <summary>Custom.</summary>
		Custom
	}
}
