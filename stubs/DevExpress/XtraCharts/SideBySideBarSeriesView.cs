// Stands in for DevExpress XtraCharts (SideBySideBarSeriesView).
namespace DevExpress.XtraCharts
{
	/// <summary>A series drawn as bars side by side.</summary>
	public class SideBySideBarSeriesView : SeriesViewBase
	{
	}
}
