// Stands in for DevExpress XtraCharts (PaletteRepository).
namespace DevExpress.XtraCharts
{
	using System.Collections.Generic;

	/// <summary>Named palettes.</summary>
	public class PaletteRepository : Dictionary<string, Palette>
	{
	}
}
