// Stands in for DevExpress XtraCharts (PercentOptions).
namespace DevExpress.XtraCharts
{
	/// <summary>Whether values show as percentages.</summary>
	public class PercentOptions
	{
		/// <summary>Values show as percentages.</summary>
		public bool ValueAsPercent { get; set; } = true;
	}
}
