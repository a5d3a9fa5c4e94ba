// Stands in for DevExpress XtraCharts (FillOptionsBase).
namespace DevExpress.XtraCharts
{
	/// <summary>Options of a fill.</summary>
	public class FillOptionsBase
	{
	}
}
