// Stands in for DevExpress XtraCharts (BorderOptions).
namespace DevExpress.XtraCharts
{
	/// <summary>The chart's border.</summary>
	public class BorderOptions
	{
		/// <summary>Whether it shows.</summary>
		public bool Visible { get; set; } = true;
	}
}
