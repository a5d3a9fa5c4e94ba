// Stands in for DevExpress XtraCharts (SeriesPointCollection).
namespace DevExpress.XtraCharts
{
	using System.Collections.ObjectModel;

	/// <summary>The points of a series.</summary>
	public class SeriesPointCollection : Collection<SeriesPoint>
	{
		/// <summary>Adds points.</summary>
		public void AddRange(SeriesPoint[] points)
		{
			foreach (SeriesPoint point in points)
				Add(point);
		}
	}
}
