// Stands in for DevExpress XtraCharts (Legend).
namespace DevExpress.XtraCharts
{
	using System.Drawing;

	/// <summary>The chart's legend.</summary>
	public class Legend
	{
		/// <summary>Whether it shows.</summary>
		public bool Visible { get; set; } = true;

		/// <summary>Back colour.</summary>
		public Color BackColor { get; set; }

		/// <summary>Font.</summary>
		public Font Font { get; set; }

		/// <summary>Space between items.</summary>
		public int SpacingVertical { get; set; }

		/// <summary>Items are equally spaced.</summary>
		public bool EquallySpacedItems { get; set; } = true;

		/// <summary>The border.</summary>
		public RectangularBorder Border { get; } = new RectangularBorder();

		/// <summary>The fill.</summary>
		public RectangleFillStyle FillStyle { get; } = new RectangleFillStyle();
	}
}
