// Stands in for DevExpress XtraCharts (RectangleFillStyle).
namespace DevExpress.XtraCharts
{
	/// <summary>How a rectangle is filled.</summary>
	public class RectangleFillStyle
	{
		/// <summary>The fill mode.</summary>
		public FillMode FillMode { get; set; }

		/// <summary>The fill options.</summary>
		public FillOptionsBase Options { get; set; }
	}
}
