// Stands in for DevExpress XtraCharts (PieSeriesView).
namespace DevExpress.XtraCharts
{
	/// <summary>A series drawn as a pie.</summary>
	public class PieSeriesView : SeriesViewBase
	{
	}
}
