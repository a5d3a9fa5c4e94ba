// Stands in for DevExpress XtraCharts (PointView).
namespace DevExpress.XtraCharts
{
	/// <summary>What a point's label shows.</summary>
	public enum PointView
	{
		/// <summary>The argument.</summary>
		Argument,
		/// <summary>The values.</summary>
		Values,
		/// <summary>Argument and values.</summary>
		ArgumentAndValues,
		/// <summary>The series name.</summary>
		SeriesName,
		/// <summary>Not set.</summary>
		Undefined
	}
}
