// Stands in for DevExpress Utils.Drawing (GraphicsCache).
namespace DevExpress.Utils.Drawing
{
	using System;
	using System.Drawing;

	/// <summary>The graphics a custom draw handler paints on.</summary>
	public class GraphicsCache : IDisposable
	{
		private readonly Graphics _graphics;

		/// <summary>Wraps <paramref name="graphics"/>.</summary>
		public GraphicsCache(Graphics graphics)
		{
			_graphics = graphics;
		}

		/// <summary>The graphics.</summary>
		public Graphics Graphics { get { return _graphics; } }

		/// <summary>Fills a rectangle.</summary>
		public void FillRectangle(Brush brush, Rectangle rect)
		{
			_graphics.FillRectangle(brush, rect);
		}

		/// <summary>Nothing to release: the graphics belongs to the caller.</summary>
		public void Dispose()
		{
		}
	}
}
