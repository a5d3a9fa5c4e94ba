// Stands in for DevExpress XtraCharts (PointOptions).
namespace DevExpress.XtraCharts
{
	/// <summary>What a point's label shows.</summary>
	public class PointOptions
	{
		/// <summary>What is shown.</summary>
		public PointView PointView { get; set; }

		/// <summary>Designer data (kept only).</summary>
		public string HiddenSerializableString { get; set; }

		/// <summary>Text pattern.</summary>
		public string Pattern { get; set; }
	}
}
