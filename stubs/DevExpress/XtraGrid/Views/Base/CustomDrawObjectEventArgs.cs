// Stands in for DevExpress XtraGrid (CustomDrawObjectEventArgs).
namespace DevExpress.XtraGrid.Views.Base
{
	using System;
	using System.Drawing;
	using DevExpress.Utils;
	using DevExpress.Utils.Drawing;

	/// <summary>Handles the painting of a view element.</summary>
	public delegate void CustomDrawObjectEventHandler(object sender, CustomDrawObjectEventArgs e);

	/// <summary>An element about to be painted; Info describes it.</summary>
	public class CustomDrawObjectEventArgs : EventArgs
	{
		/// <summary>The element described by <paramref name="info"/>.</summary>
		public CustomDrawObjectEventArgs(GraphicsCache cache, ObjectInfoArgs info)
		{
			Cache = cache;
			Info = info;
		}

		/// <summary>The graphics to paint on.</summary>
		public GraphicsCache Cache { get; private set; }

		/// <summary>The graphics to paint on.</summary>
		public Graphics Graphics { get { return Cache == null ? null : Cache.Graphics; } }

		/// <summary>The element's appearance.</summary>
		public AppearanceObject Appearance { get; set; } = new AppearanceObject();

		/// <summary>The element.</summary>
		public ObjectInfoArgs Info { get; private set; }

		/// <summary>The element's bounds.</summary>
		public Rectangle Bounds { get { return Info == null ? Rectangle.Empty : Info.Bounds; } }

		/// <summary>The handler painted the element.</summary>
		public bool Handled { get; set; }
	}
}
