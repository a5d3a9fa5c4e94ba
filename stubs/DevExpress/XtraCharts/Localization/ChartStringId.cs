// Stands in for DevExpress XtraCharts (ChartStringId).
namespace DevExpress.XtraCharts.Localization
{
	/// <summary>Ids of the chart's texts.</summary>
	public enum ChartStringId
	{
		/// <summary>Shown when a pie has no positive value.</summary>
		PieIncorrectValue,
		/// <summary>Shown when the chart has no data.</summary>
		NoData
	}
}
