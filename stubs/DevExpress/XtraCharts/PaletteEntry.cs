// Stands in for DevExpress XtraCharts (PaletteEntry).
namespace DevExpress.XtraCharts
{
	using System.Drawing;

	/// <summary>A colour of a palette.</summary>
	public class PaletteEntry
	{
		/// <summary>An entry of <paramref name="color"/> (and <paramref name="color2"/> for gradients).</summary>
		public PaletteEntry(Color color, Color color2)
		{
			Color = color;
			Color2 = color2;
		}

		/// <summary>The colour.</summary>
		public Color Color { get; set; }

		/// <summary>The second colour.</summary>
		public Color Color2 { get; set; }
	}
}
