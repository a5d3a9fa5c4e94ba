// Stands in for DevExpress XtraCharts (XYDiagram).
namespace DevExpress.XtraCharts
{
	/// <summary>A diagram with X and Y axes.</summary>
	public class XYDiagram : Diagram
	{
		/// <summary>The X axis.</summary>
		public Axis AxisX { get; } = new Axis();

		/// <summary>The Y axis.</summary>
		public Axis AxisY { get; } = new Axis();
	}
}
