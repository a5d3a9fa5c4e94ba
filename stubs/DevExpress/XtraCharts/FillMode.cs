// Stands in for DevExpress XtraCharts (FillMode).
namespace DevExpress.XtraCharts
{
	/// <summary>How an element is filled.</summary>
	public enum FillMode
	{
		/// <summary>Not filled.</summary>
		Empty,
		/// <summary>One colour.</summary>
		Solid,
		/// <summary>A gradient.</summary>
		Gradient,
		/// <summary>A hatch.</summary>
		Hatch
	}
}
