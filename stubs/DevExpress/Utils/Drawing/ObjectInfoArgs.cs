// Stands in for DevExpress Utils.Drawing (ObjectInfoArgs).
namespace DevExpress.Utils.Drawing
{
	using System.Drawing;

	/// <summary>Describes a painted element.</summary>
	public class ObjectInfoArgs
	{
		/// <summary>The element's bounds.</summary>
		public Rectangle Bounds { get; set; }

		/// <summary>The graphics it is painted with.</summary>
		public GraphicsCache Cache { get; set; }
	}
}
