// Stands in for DevExpress XtraCharts (PiePointOptions).
namespace DevExpress.XtraCharts
{
	/// <summary>What a pie point's label shows.</summary>
	public class PiePointOptions : PointOptions
	{
		/// <summary>Percentage options.</summary>
		public PercentOptions PercentOptions { get; } = new PercentOptions();
	}
}
