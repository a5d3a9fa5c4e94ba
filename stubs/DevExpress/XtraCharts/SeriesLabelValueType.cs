// Stands in for DevExpress XtraCharts (SeriesLabelValueType).
namespace DevExpress.XtraCharts
{
	/// <summary>Which value a label shows.</summary>
	public enum SeriesLabelValueType
	{
		/// <summary>The value.</summary>
		Value,
		/// <summary>The percentage.</summary>
		Percent
	}
}
