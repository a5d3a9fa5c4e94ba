// Stands in for DevExpress XtraCharts (SolidFillOptions).
namespace DevExpress.XtraCharts
{
	/// <summary>Options of a solid fill.</summary>
	public class SolidFillOptions : FillOptionsBase
	{
	}
}
