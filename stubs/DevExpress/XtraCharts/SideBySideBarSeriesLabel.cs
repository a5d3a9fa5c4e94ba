// Stands in for DevExpress XtraCharts (SideBySideBarSeriesLabel).
namespace DevExpress.XtraCharts
{
	/// <summary>The labels of bars.</summary>
	public class SideBySideBarSeriesLabel : SeriesLabelBase
	{
		/// <summary>Where labels show.</summary>
		public BarSeriesLabelPosition Position { get; set; }
	}
}
