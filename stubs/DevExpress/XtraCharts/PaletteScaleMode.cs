// Stands in for DevExpress XtraCharts (PaletteScaleMode).
namespace DevExpress.XtraCharts
{
	/// <summary>How palette colours repeat.</summary>
	public enum PaletteScaleMode
	{
		/// <summary>Colours repeat.</summary>
		Repeat,
		/// <summary>Colours are made up.</summary>
		Extrapolate
	}
}
