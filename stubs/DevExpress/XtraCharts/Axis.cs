// Stands in for DevExpress XtraCharts (Axis).
namespace DevExpress.XtraCharts
{
	/// <summary>An axis of a diagram.</summary>
	public class Axis
	{
		/// <summary>The range.</summary>
		public AxisRange Range { get; } = new AxisRange();

		/// <summary>Whether it shows.</summary>
		public bool Visible { get; set; } = true;
	}
}
