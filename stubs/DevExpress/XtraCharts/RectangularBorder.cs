// Stands in for DevExpress XtraCharts (RectangularBorder).
namespace DevExpress.XtraCharts
{
	using System.Drawing;

	/// <summary>A border.</summary>
	public class RectangularBorder
	{
		/// <summary>Colour.</summary>
		public Color Color { get; set; }

		/// <summary>Whether it shows.</summary>
		public bool Visible { get; set; } = true;
	}
}
