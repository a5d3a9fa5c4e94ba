// Stands in for DevExpress XtraCharts (PieSeriesLabel).
namespace DevExpress.XtraCharts
{
	/// <summary>The labels of a pie's points.</summary>
	public class PieSeriesLabel : SeriesLabelBase
	{
	}
}
