// Stands in for DevExpress XtraCharts (AxisRange).
namespace DevExpress.XtraCharts
{
	/// <summary>The range of an axis.</summary>
	public class AxisRange
	{
		/// <summary>Space is left at the ends.</summary>
		public bool SideMarginsEnabled { get; set; } = true;
	}
}
