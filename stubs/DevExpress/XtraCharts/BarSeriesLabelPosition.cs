// Stands in for DevExpress XtraCharts (BarSeriesLabelPosition).
namespace DevExpress.XtraCharts
{
	/// <summary>Where a bar's label shows.</summary>
	public enum BarSeriesLabelPosition
	{
		/// <summary>Above the bar.</summary>
		Top,
		/// <summary>Centred.</summary>
		Center,
		/// <summary>Inside the bar's end.</summary>
		Inside
	}
}
